/*
 * Represents one file attached to a WhatsApp message on the device, backed by an attachment record
 * and tied to its owning message. Open and Get reach the file over ADB, using the serial number
 * found through message, thread, manager and device. Put hands the file to the device's file
 * manager. All three address the file by the record's path. Every constructor sets the storage
 * medium to the phone.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections.Generic;
using ZALRELIN.Device;
using ZALRELIN.Device.Base;

namespace ZALRELIN.Device.Android.Broken
{
	class WhatsappAttachment : BaseAttachment<BaseWhatsappMsgAttachmentRecord>, IWhatsappAttachment
	{
		private WhatsappMsgItem owner;

		public WhatsappAttachment(WhatsappMsgItem owner)
		{
			this.owner = owner;
			base.StoreMedium = StoreMedium.Phone;
		}

		public WhatsappAttachment(WhatsappMsgItem owner, string title, string fileName, string mimeType, MediaType mediaType)
			: this(owner)
		{
			Record.From(title, fileName, mimeType, mediaType);
			base.StoreMedium = StoreMedium.Phone;
		}

		public WhatsappAttachment(WhatsappMsgItem smsItem, BaseWhatsappMsgAttachmentRecord newRecord)
			: base(newRecord)
		{
			owner = smsItem;
			base.StoreMedium = StoreMedium.Phone;
		}

		/// <summary>
		/// The file is copied into memory and rewound before decoding because the ADB stream is
		/// closed when the using block ends, while Image.FromStream needs its source stream to stay
		/// open as long as the image exists.
		/// </summary>
		public Image GetThumbnailImage(Size size)
		{
			using (Stream stream = Open(FileStreamAccess.Read, System.IO.FileOptions.RandomAccess))
			{
				MemoryStream memStream = new MemoryStream();
				StreamHelper.CopyTo(stream, memStream);
				memStream.Position = 0;
				return System.Drawing.Image.FromStream(memStream);
			}
		}

		#region IFileMedia Members
		public Stream Open(FileStreamAccess mode, System.IO.FileOptions options)
		{
            // Needs the whole owner chain, from message to thread to manager to device; a null
            // link anywhere throws here.
            return new ADBFileStream(owner.Thread.Owner.Device.DeviceInfo.SerialNumber, base.Path);
		}

		public IAsyncTask Get(IFileConsumer storage, SyncCompletedHandler completed, object userState)
		{
            return ADBFileHelper.PullFile(owner.Thread.Owner.Device.DeviceInfo.SerialNumber,this.Path, storage, true, completed, userState);
		}

		public IAsyncTask Put(IFileProvider source, SyncCompletedHandler completed, object userState)
		{
            return owner.Thread.Owner.Device.FileManager.PutFile(this.Path, source, completed, userState);
		}

		#endregion//IFileMedia Members

		public WhatsappMsgItem Owner
		{
			get
			{
				return this.owner;
			}
		}

		public int MsgId
		{
			get { return owner.Id; }
		}

		public int Id
		{
			get
			{
				return Record.id;
			}
			set
			{
				Record.id = value;
			}
		}

		/// <summary>
		/// The explicit key exposes the same record id boxed as object, so lookups by object key
		/// match the typed Id.
		/// </summary>
		object IObjectIdKeyDataItem.Id
		{
			get
			{
				return Record.id;
			}
		}

        public string PreviewPath
        {
            get
            {
                return Record.previewPath;
            }
        }
	}

}
