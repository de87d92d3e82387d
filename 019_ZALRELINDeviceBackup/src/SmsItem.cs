/*
 * Represents one text message inside a thread, keeping every value in a MsgItemRecord and exposing
 * it through the generic and iOS message interfaces. Each item belongs to an SmsThread, whose Id
 * is copied into a new record, and owns an AttachmentList. Times are stored in UTC in the record
 * and converted to and from local time at the Time property. The contact name is looked up lazily
 * from the device contacts by the message number and cached once found.
 */
using System;
using ZALRELIN.Device.Backup.Serialization;
using ZALRELIN.Device.Base.Utility;

namespace ZALRELIN.Device.Backup
{
	class SmsItem : DataItem<MsgItemRecord>, IIOSSmsItem
	{
		SmsThread thread;
		AttachmentList attachmentList;
		/// <summary>
		/// Caches ContactName; null means no name has been found yet, so a lookup that finds no
		/// contact is repeated on the next read.
		/// </summary>
		string contactName = null;

		internal SmsItem(SmsThread thread)
			: base()
		{
			this.thread = thread;
			attachmentList = new AttachmentList(this);
			Record.ThreadId = thread.Id;
		}

		internal SmsItem(SmsThread thread, string toNumber, string content, SmsType smsType)
			: this(thread)
		{
			Record.Number = toNumber;
			Record.Content = content;
			Record.SmsType = smsType;
		}

		/// <summary>
		/// The stored time is read as UTC and Time shows it in local time. The record's Attachments are
		/// added as unmodified items.
		/// </summary>
		internal SmsItem(SmsThread thread, MsgItemRecord record)
			: this(thread)
		{
			// The loaded record replaces the one built by the chained constructor, so the record's
			// stored ThreadId is kept. The attachment list created there is kept too.
			Record = record;
			Record.Time = DateTime.SpecifyKind(record.Time, DateTimeKind.Utc);
			if (record.Attachments != null)
			{
				foreach (MsgAttachmentRecord attRecord in record.Attachments)
				{
					Attachment attachment = new Attachment(this, attRecord);
					attachmentList.ListAdd(attachment);
					attachment.AcceptChanges();
				}
			}
		}

		#region IMobileAssignable º”‘±


		/// <summary>
		/// Copies the common message fields from any ISmsItem. When the source is also an
		/// IIOSSmsItem, it also copies the UID, MIME type and payload. Id, contact and attachments
		/// are not copied. Time passes through the local/UTC conversion in both directions.
		/// </summary>
		public void Assign(object source)
		{
			ISmsItem smsItem = source as ISmsItem;
			if (smsItem != null)
			{
				Number = smsItem.Number;
				Body = smsItem.Body;
				Time = smsItem.Time;
				Subject = smsItem.Subject;
				SmsType = smsItem.SmsType;
				SendState = smsItem.SendState;
				Read = smsItem.Read;
				Locked = smsItem.Locked;
			}
			
			IIOSSmsItem iosSmsItem = source as IIOSSmsItem;
			if (iosSmsItem != null) 
			{
				UID = iosSmsItem.UID;
				MimeType = iosSmsItem.MimeType;
				Payload = iosSmsItem.Payload;
			}
		}

		/// <summary>
		/// Writes nothing and returns a DummyAsyncTask built with false; message data is written to
		/// the file when the thread list saves.
		/// </summary>
		public IAsyncTask Save(SyncItemCompletedHandler completed, object userState)
		{
			return new DummyAsyncTask(false, completed, userState);
		}

		#endregion


		#region ISmsItem ≥…‘±

		public int Id
		{
			get { return Record.Id; }
			internal set { Record.Id = value; }
		}

		public string UID
		{
			get { return Record.UID; }
			set { Record.UID = value; }
		}

		public SmsThread Thread
		{
			get { return thread; }
		}

		public string Number
		{
			get { return Record.Number; }
			set { Record.Number = value; }
		}

		public string Body
		{
			get { return Record.Content; }
			set { Record.Content = value; }
		}

		public SmsType SmsType
		{
			get { return Record.SmsType; }
			set { Record.SmsType = value; }
		}

		public DateTime Time
		{
			get { return DateTimeUtility.UtcToLocal(Record.Time); }
			set { Record.Time = DateTimeUtility.LocalToUtc(value); }
		}

		public SmsSendState SendState
		{
			get { return Record.SendState; }
			set { Record.SendState = value; }
		}

		public string ContactId
		{
			get { return Record.ContactId; }
			set { Record.ContactId = value; }
		}

		/// <summary>
		/// The lookup goes through thread, then manager, then device to reach the contact manager.
		/// With no thread, or no contact for the number, it returns null.
		/// </summary>
		public string ContactName
		{
			get 
			{
				if (contactName == null)
				{
					if(thread != null)
					{
						IContact contact = thread.Owner.Device.ContactManager.Contacts.FindByNumber(this.Number);
						if (contact != null)
						{
							contactName = contact.FullName;
						}
					}
				}

				return contactName; 
			}
		}

		/// <summary>
		/// Reads the live thread's Id rather than Record.ThreadId, and returns 0 when there is no
		/// thread.
		/// </summary>
		public int ThreadId
		{
			get 
			{
				if (thread != null)
				{
					return thread.Id; 
				}
				return 0;
			}
		}

		public bool Locked
		{
			get { return Record.Locked; }
			set { Record.Locked = value; }
		}

		public bool Read
		{
			get { return Record.Read; }
			set { Record.Read = value; }
		}

		IAttachmentList IMsgItem.Attachments
		{
			get { return attachmentList; }
		}

		public AttachmentList Attachments
		{
			get { return attachmentList; }
		}

		#endregion

		#region IIOSSmsItem ≥…‘±
		public string Subject
		{
			get { return Record.Subject; }
			set { Record.Subject = value; }
		}

		public string MimeType
		{
			get { return Record.MimeType; }
			set { Record.MimeType = value; }
		}

		public byte[] Payload
		{
			get { return Record.Payload; }
			set { Record.Payload = value; }
		}
		#endregion
	}
}
