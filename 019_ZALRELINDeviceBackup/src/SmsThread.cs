/*
 * Represents one SMS conversation thread of a backup: a record with its numbers, snippet, display
 * name, counts and latest time, plus the thread's message list and number details. Times are kept
 * in the record as UTC and converted to and from local time at the property boundary. Accepting
 * changes on a thread also accepts them on its messages. Load and Save complete at once through
 * dummy tasks, so the thread does no I/O of its own.
 */
using System;
using ZALRELIN.Device;
using ZALRELIN.Device.Backup.Serialization;
using ZALRELIN.Device.Base;
using ZALRELIN.Device.Base.Utility;

namespace ZALRELIN.Device.Backup
{
	internal class SmsThread : DataItem<MsgThreadRecord>, ISmsThread2, IMobileAssignable
	{
		private SMSManager owner;
		private SmsItemList items;
		private MsgNumberList numbers;
		private bool isAllThread;

		/// <summary>
		/// Takes an existing record as is; the message and number lists start empty.
		/// </summary>
		internal SmsThread(SMSManager owner, MsgThreadRecord msgThread)
		{
			this.owner = owner;
			this.items = new SmsItemList(this);
			numbers = new MsgNumberList();
			this.Record = msgThread;
		}
		/// <summary>
		/// lastTime arrives in local time and is stored as UTC.
		/// </summary>
		internal SmsThread(SMSManager owner, int id, string[] numbers, DateTime lastTime)
		{
			this.owner = owner;
			this.items = new SmsItemList(this);
			this.numbers = new MsgNumberList();
			Record.Id = id;
			Record.Numbers = numbers;
			Record.Time = DateTimeUtility.LocalToUtc(lastTime);
		}
		internal SmsThread(SMSManager owner, int id,string number, int contactId, string name, string content, DateTime time)
			: this(owner, id, number, contactId, name, content, time, false) { }
		/// <summary>
		/// isAllThread is only set here; the other constructors leave it false.
		/// </summary>
		internal SmsThread(SMSManager owner, int id,
				string number, int contactId, string name, string content, DateTime time, bool isAllThread)
		{
			this.owner = owner;
			this.isAllThread = isAllThread;
			this.items = new SmsItemList(this);
			this.numbers = new MsgNumberList();
			Record.Id = id;
			Record.Snippet = content;
			Record.Time = DateTimeUtility.LocalToUtc(time);

			string contactName = name;
			// When no name is given, the device's contacts are searched by number and the
			// contact's full name is used; with no match the display name stays as given.
			if (string.IsNullOrEmpty(contactName) && !string.IsNullOrEmpty(number))
			{
				IContact contact = owner.Device.ContactManager.Contacts.FindByNumber(number);
				if (contact != null)
				{
					contactId = contact.Id;
					contactName = contact.FullName;
				}
			}
			// Only the one number is stored, so a thread built here has a single correspondent.
			Record.Numbers = new string[] { number };
			Record.DisplayName = contactName;
		}

		#region DataItem

		/// <summary>
		/// Messages are accepted too, so a thread counts as unchanged only together with its
		/// messages.
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			Items.AcceptChanges();
		}

		/// <summary>
		/// Shared thread fields come from ISmsThread and the number details are cleared; they are
		/// refilled only when the source is also an ISmsThread2, so a plain ISmsThread source
		/// leaves them empty.
		/// </summary>
		public void Assign(object source)
		{
			ISmsThread thread = source as ISmsThread;
			if (thread != null)
			{
				Numbers = thread.Numbers;
				this.Snippet = thread.Snippet;
				this.Time = thread.Time;
				this.DisplayName = thread.DisplayName;
				this.AllRead = (thread).AllRead;
				UnReadCount = thread.UnReadCount;
				this.MessageCount = thread.MessageCount;
				NumberInfos.Clear();
			}
			ISmsThread2 thread2 = source as ISmsThread2;
			if (thread2 != null)
			{
				this.ChatName = thread2.ChatName;
				this.ChatType = thread2.ChatType;
				UID = thread2.UID;
				NumberInfos.Assign(thread2.NumberInfos);
			}
        }

        #endregion

        /// <summary>
        /// Load and Save complete at once through dummy tasks without touching the device.
        /// </summary>
        public IAsyncTask Load(SyncCompletedHandler completed, object userState)
        {
            return new DummyAsyncTask(false, completed, userState);
        }


        public IAsyncTask Save(SyncItemCompletedHandler completed, object userState)
        {
            return new DummyAsyncTask(false, completed, userState);
        }

        public ISmsItem SendSms(string toNumber, string content, SmsType smsType, SyncCompletedHandler completed, out IAsyncTask task)
        {
            task = null;
            return null;
        }

        #region Properties
        internal SMSManager Owner
        {
            get { return owner; }
        }

        /// <summary>
        /// Get the system internal id.
        /// </summary>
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

        public int MessageCount
        {
            get { return Record.MessageCount; }
            set { Record.MessageCount = value; }
        }

        public int UnReadCount
        {
            get { return Record.UnReadCount; }
            set { Record.UnReadCount = value; }
        }

        public string Snippet
        {
            get { return Record.Snippet; }
            set { Record.Snippet = value; }
        }

        /// <summary>
        /// Get the latest message time. This is the last SMS time.
        /// </summary>
        public DateTime Time
        {
            // The record holds UTC; reads convert to local time and writes convert back, so the
            // record never holds local time.
            get { return DateTimeUtility.UtcToLocal(Record.Time); }
            set { Record.Time = DateTimeUtility.LocalToUtc(value); }
        }

        public bool AllRead
        {
            get { return Record.AllRead; }
            set { Record.AllRead = value; }
        }

        public string[] Numbers
        {
            get { return Record.Numbers; }
            set { Record.Numbers = value; }
        }
        
        public string DisplayName
        {
            get { return Record.DisplayName; }
            set {Record.DisplayName=value; }
        }

        #region ISmsThread2 Members

        /// <summary>
        /// The interface and public properties return the same list object.
        /// </summary>
        IMsgNumberList IMsgThread.NumberInfos
        {
            get { return numbers; }
        }
        public MsgNumberList NumberInfos
        {
            get { return this.numbers; }
        }
        #endregion

        public SmsItemList Items
        {
            get { return items; }
        }
        ISmsItemList ISmsThread.Items
        {
            get { return Items; }
        }
        IMsgItemList IMsgThread.Items
        {
            get { return Items; }
        }

        public bool IsAllThread
        {
            get { return isAllThread; }
        }
        public SmsContactName[] Names
        {
            get { return null; }
        }

        public SmsChatType ChatType
        {
            get { return Record.ChatType; }
            set { Record.ChatType = value; }
        }

        public string ChatName
        {
            get { return Record.ChatName; }
            set { Record.ChatName = value; }
        }
        #endregion
    }
}
