/*
 * Wraps an SMS message's attachment record for backup storage and keeps the attachments of one
 * message in a list. An Attachment either wraps a loaded record or is built from a file name. When
 * built from a file name, it picks a media type and a unique relative path under the Attachments
 * folder. Its file access goes through the device reached from its owning message. The list's Add
 * hands out ascending ids, and Find looks an attachment up by id.
 */
using System;
using ZALRELIN.Device;
using ZALRELIN.Device.Backup.Serialization;
using System.Drawing;
using System.IO;

namespace ZALRELIN.Device.Backup
{
    internal class Attachment : FileMedia<MsgAttachmentRecord>, IIOSAttachment
    {
        private SmsItem owner;
        static readonly string basicPath = "Attachments";

        public Attachment(SmsItem owner)
        {
            this.owner = owner;
        }
        /// <summary>
        /// Leading slashes are stripped from a loaded path so it stays relative, e.g.
        /// "/Attachments/x/a.jpg" becomes "Attachments/x/a.jpg".
        /// </summary>
        public Attachment(SmsItem owner, MsgAttachmentRecord record)
            : this(owner)
        {
            this.Record = record;
            if (!string.IsNullOrEmpty(Record.Path))
            {
                Record.Path = Record.Path.TrimStart('/');
            }
        }

        public Attachment(SmsItem owner, string title, string fileName, string mimeType, MediaType mediaType)
            : base(UnixPath.ReplaceFileNameInvalidChars(fileName))
        {
            this.owner = owner;            
            this.Record.Title = title;

            // An Unknown media type is worked out from the MIME type when one is given, otherwise
            // from the raw file name passed in rather than the cleaned one.
            if (mediaType == MediaType.Unknown)
            {
                if (!string.IsNullOrEmpty(mimeType))
                {
                    mediaType = MediaTypeHelper.MediaTypeByMimeType(mimeType);
                } 
                else
                {
                    mediaType = MediaTypeHelper.MediaTypeByFileName(fileName);
                } 
            }

            Record.MimeType = mimeType;
            Record.MediaType = mediaType;

            // Each new attachment gets its own folder named by a fresh GUID in "N" form (32 hex
            // digits, no hyphens), so two attachments with the same file name do not share a path;
            // with no file name the path is left unset.
            if (!string.IsNullOrEmpty(fileName))
            {
                Record.Path = UnixPath.Combine(basicPath, Guid.NewGuid().ToString("N"), Record.FileName);
            }	
        }

        #region IThumbnailProvider

        public Image GetThumbnailImage(Size resolution)
        {
            throw new NotImplementedException();
        }

        #endregion

        /// <summary>
        /// Copies the base fields first, then the UID, which is only taken when the source is an
        /// IIOSAttachment.
        /// </summary>
        public override void Assign(object source)
        {
            base.Assign(source);
            IIOSAttachment attach = source as IIOSAttachment;
            if (attach != null)
            {
                this.UID = attach.UID;
            }
        }


        /// <summary>
        /// Follows the owning message to its thread, then that thread's manager and its device, so
        /// the whole owner chain must be set before any file access.
        /// </summary>
        public override FileManager FileManager
        {
            get
            {
                return owner.Thread.Owner.Device.FileManager;
            }
        }


        #region IObjectIdKeyDataItem Members

        object IObjectIdKeyDataItem.Id
        {
            get { return Record.Id; }
        }

        #endregion

        #region IIOSAttachment Members

        public long Id
        {
            get { return Record.Id; }
            set { Record.Id = value; }
        }

        public string UID
        {
            get { return Record.UID; }
            set { Record.UID = value; }
        }

        #endregion
    }

    internal class AttachmentList : ReadWriteSyncItemList<Attachment, IAttachment>, IAttachmentList
    {
        private SmsItem smsItem;
        private long maxId;

        public AttachmentList(SmsItem smsItem)
        {
            this.smsItem = smsItem;
        }

        /// <summary>
        /// Loading and saving report success without doing any work of their own here.
        /// </summary>
        protected override bool OnLoad(AsyncTask task, object userState)
        {
            return true;
        }

        protected override bool OnSave(AsyncTask task, object userState)
        {
            return true;
        }

        #region IAttachmentList Members

        /// <summary>
        /// Ids are handed out one after another starting at 1 from this list's counter. The counter
        /// is first raised past the ids already in the list, so loaded attachments move it too.
        /// </summary>
        public IAttachment Add(string title, string fileName, string mimeType, MediaType mediaType)
        {
            Attachment attachment = new Attachment(smsItem, title, fileName, mimeType, mediaType);
            foreach (Attachment existing in this)
            {
                if (existing.Id > maxId)
                {
                    maxId = existing.Id;
                }
            }
            // Example: with existing ids 3 and 7 and a counter of 0, the counter is raised to 7
            // and the new attachment gets 8.
            attachment.Id = ++maxId;
            this.Add(attachment);
            return attachment;
        }

        /// <summary>
        /// Matches with object.Equals and returns the first attachment whose id equals the one
        /// given, or null when none does.
        /// </summary>
        public IAttachment Find(object id)
        {
            foreach (IAttachment attachment in this)
            {
                if (object.Equals(attachment.Id, id))
                {
                    return attachment;
                }
            }
            return null;
        }

        #endregion
    }

}
