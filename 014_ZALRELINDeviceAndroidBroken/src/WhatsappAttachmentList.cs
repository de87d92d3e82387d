/*
 * Holds the attachments of one WhatsApp message, creating each one with that message as owner so
 * it can reach the device for file access. OnLoad does no work and reports success, because
 * WhatsappThreadList.ParseDB fills the list directly and then marks it Loaded. The explicit
 * interface members forward the untyped attachment-list contract to the typed base list.
 */
using ZALRELIN.Device;
using ZALRELIN.Device.Base;

namespace ZALRELIN.Device.Android.Broken
{
	class WhatsappAttachmentList : BaseAttachmentList<WhatsappAttachment, IWhatsappAttachment>, IWhatsappAttachmentList
	{
		private WhatsappMsgItem owner;

		public WhatsappAttachmentList(WhatsappMsgItem smsItem)
		{
			owner = smsItem;
		}

		IAttachment IAttachmentList.Add(string title, string fileName, string mimeType, MediaType mediaType)
		{
			return this.Add(title, fileName, mimeType, mediaType);
		}

		/// <summary>
		/// Builds the attachment from its metadata, appends it through the base list and returns
		/// the typed item; the interface overload returns this same object.
		/// </summary>
		public WhatsappAttachment Add(string title, string fileName, string mimeType, MediaType mediaType)
		{
			WhatsappAttachment item = new WhatsappAttachment(this.owner, title, fileName, mimeType, mediaType);
			base.Add(item);
			return item;
		}

		/// <summary>
		/// Nothing is read here: the contents come from the database parse in the thread list.
		/// </summary>
		protected override bool OnLoad(AsyncTask task, object userState)
		{
			return true;
		}

		IAttachment IAttachmentList.Find(object a)
		{
			return base.Find(a);
		}

		bool IMobileList<IAttachment>.Remove(IAttachment a)
		{
			return base.Remove(a);
		}

		IAttachment IMobileList<IAttachment>.this[int index]
		{
			get { return this[index]; }
		}

		public WhatsappMsgItem Owner
		{
			get
			{
				return this.owner;
			}
		}

		public override MobileSyncMethods SupportSyncMethods
		{
			get
			{
				return MobileSyncMethods.None;
			}
		}

		public override MobileSyncSupports SyncSupports
		{
			get
			{
				return (MobileSyncSupports)(MobileSyncSupports.Incremental);
			}
		}

	}

}
