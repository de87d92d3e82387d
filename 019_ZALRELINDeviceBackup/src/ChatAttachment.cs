using System;
using System.IO;

using ZALRELIN.Device.Base;
using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup
{
    /// <summary>
    /// Attachment of a chat message, stored as a file in the archive under
    /// "&lt;appName&gt;/Attachments/&lt;guid&gt;/&lt;file name&gt;".
    /// </summary>
    internal class ChatAttachment : FileMedia<ChatAttachmentRecord>, IAttachment
    {
        ChatMsgItem owner;

        public ChatAttachment(ChatMsgItem owner, ChatAttachmentRecord record)
            : base(record)
        {
            this.owner = owner;
        }

        /// <summary>
        /// An unknown media type is worked out from the MIME type, else from the file name; the
        /// GUID folder keeps files with the same name apart.
        /// </summary>
        public ChatAttachment(ChatMsgItem owner, string title, string fileName, string mimeType, MediaType mediaType)
            : base(UnixPath.ReplaceFileNameInvalidChars(fileName))
        {
            this.owner = owner;
            Record.Title = title;
            if (mediaType == MediaType.Unknown)
            {
                mediaType = string.IsNullOrEmpty(mimeType)
                    ? MediaTypeHelper.MediaTypeByFileName(fileName)
                    : MediaTypeHelper.MediaTypeByMimeType(mimeType);
            }
            Record.MimeType = mimeType;
            Record.MediaType = mediaType;
            if (!string.IsNullOrEmpty(fileName))
            {
                Record.Path = UnixPath.Combine(owner.Thread.Owner.AppName, "Attachments",
                    Guid.NewGuid().ToString("N"), Record.FileName);
            }
        }

        /// <summary>
        /// Reached through the message, thread and manager.
        /// </summary>
        public override FileManager FileManager
        {
            get { return owner.Thread.Owner.Device.FileManager; }
        }

        public int Id
        {
            get { return Record.Id; }
            internal set { Record.Id = value; }
        }

        object IObjectIdKeyDataItem.Id
        {
            get { return Record.Id; }
        }
    }

    internal class ChatAttachmentList : BaseAttachmentList<ChatAttachment, IAttachment>, IAttachmentList
    {
        ChatMsgItem owner;
        int maxId;

        public ChatAttachmentList(ChatMsgItem owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// New attachments get ids above the largest one in the list.
        /// </summary>
        protected override void OnAddItem(ChatAttachment item)
        {
            maxId = Math.Max(maxId, item.Id);
        }

        public IAttachment Add(string title, string fileName, string mimeType, MediaType mediaType)
        {
            ChatAttachment item = new ChatAttachment(owner, title, fileName, mimeType, mediaType);
            item.Id = ++maxId;
            Add(item);
            return item;
        }

        IAttachment IAttachmentList.Find(object id)
        {
            return Find(id);
        }
    }
}
