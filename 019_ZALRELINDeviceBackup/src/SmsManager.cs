/*
 * Gives read-only SMS access for a backup device, with messages grouped into threads that load
 * from and save to a property-list file, Messages.list. SMSManager owns the SmsThreadList and
 * answers prepare-save requests; sending throws and the flat all-messages view is null.
 * SmsThreadList turns file records into threads, number infos and messages and back again, keeping
 * a running maximum id to number new threads. Each SmsItemList numbers new messages within its
 * thread and marks the thread modified when its messages change.
 */
using System;
using System.Collections.Generic;
using ZALRELIN.Device.Base;
using Utility = ZALRELIN.Device.Base.Utility;
using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup
{
	class SMSManager : ISmsManager, IMobileResManager, IMobilePrepareSaveSync
	{
		private const SmsCapacitabilities capacitities = SmsCapacitabilities.ReadSync;

		BackupDevice device;
		SmsThreadList threads;

		public SMSManager(BackupDevice device)
		{
			this.device = device;
			this.threads = new SmsThreadList(this);
		}

		internal void Reset()
		{
			threads.Reset();
		}

		#region ISmsDevice ≥…‘±

		public ISmsItem SendSms(string toNumber, string content, SmsType smsType, SyncCompletedHandler completed, out IAsyncTask task)
		{
			throw new NotSupportedException();
		}

		internal void OnSmsNotification(SmsNotificationEventArgs e)
		{
			SmsNotificationEventHandler handler = SmsNotification;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		public IAsyncTask ClearAll(SyncCompletedHandler completed, object userState)
		{
			// Empties only the in-memory thread list without writing anything, then returns a
			// DummyAsyncTask built with true.
			threads.ListClear();
			return new DummyAsyncTask(true, completed, userState);
		}

		/// <summary>
		/// Backup needs no preparation. Recovery reloads threads from the file unless the list is
		/// already Saved, in which case the in-memory data is kept. Restore empties the list
		/// through ClearAll. Any other purpose throws.
		/// </summary>
		public IAsyncTask PrepareSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
		{
			switch (purpose)
			{
				case PurposeOfPrepareSave.Backup:
					return new DummyAsyncTask(true, completed, userState);
				case PurposeOfPrepareSave.Recovery:
					if (threads.SyncState == ZALRELIN.Device.SyncState.Saved)
					{
						return new DummyAsyncTask(true, completed, userState);
					}
					return threads.Load(completed, userState);
				case PurposeOfPrepareSave.Restore:
					return ClearAll(completed, userState);
				default:
					throw new ArgumentOutOfRangeException("Purpose");
			}
		}


		public IAsyncTask CheckSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
		{
			return null;
		}

		#endregion


		/// <summary>
		/// When statistics are loaded (StatState Saved), the count cached by OnStatLoaded is
		/// returned; otherwise the loaded threads' messages are counted directly. For example,
		/// threads holding 3 and 5 messages give 8.
		/// </summary>
		public int SMSCount
		{
			get 
			{
				int count = 0;
				if (threads.StatState == SyncState.Saved)
				{
					count = threads.StatItem.Count;
				}
				else
				{
					foreach (SmsThread thread in threads)
					{
						count += thread.Items.Count;
					}
				}
				return count; 
			}
		}

		public BackupDevice Device
		{
			get { return device; }
		}

		#region ISmsManager, IMobileResManager ≥…‘±
		ISmsThreadList ISmsManager.Threads
		{
			get { return threads; }
		}

		public SmsThreadList Threads
		{
			get { return threads; }
		}

		ISmsItemList ISmsManager.AllSms
		{
			get { return null; }
		}

		public SmsCapacitabilities Capacitabilities
		{
			get { return capacitities; }
		}


		public event SmsNotificationEventHandler SmsNotification;
		#endregion
	}

	class SmsThreadList : Base.BaseSmsThreadList<SmsThread, ISmsThread>, ISmsThreadList
	{
		const string SMSListName = "Messages.list";

		SMSManager owner;
		/// <summary>
		/// Holds the highest thread id seen; it is raised while loading and incremented to number
		/// new threads. LoadContent does not reset it, so ids keep rising across reloads.
		/// </summary>
		int maxId;

		internal SmsThreadList(SMSManager owner)
			: base()
		{
			this.owner = owner;
		}

		/// <summary>
		/// A null content leaves the list empty, while content.Threads and each row's Items must be
		/// non-null. Every thread and message is accepted right after being added, so loaded data
		/// counts as unchanged.
		/// </summary>
		void LoadContent(MessageContent content)
		{
			ListClear();
			if (content != null)
			{
				foreach (MsgThreadRecord row in content.Threads)
				{
					SmsThread thread = new SmsThread(owner, row);
					if (thread.Id > maxId)
					{
						maxId = thread.Id;
					}
					if (row.NumberInfos != null)
					{
						foreach (MsgNumberRecord recNumber in row.NumberInfos)
						{
							MsgNumber item = new MsgNumber(recNumber.Number, recNumber.UnCanonNumber, recNumber.Country);
							thread.NumberInfos.Add(item);
						}
					}
					ListAdd(thread);
					thread.AcceptChanges();
					foreach (MsgItemRecord itemRecord in row.Items)
					{
						SmsItem item = new SmsItem(thread, itemRecord);
						thread.Items.ListAdd(item);
						item.AcceptChanges();
					}
				}
			}
		}

		protected override bool OnLoad(AsyncTask task, object userState)
		{
			MessageContent content = owner.Device.FileManager.LoadPList<MessageContent>(SMSListName);
			LoadContent(content);
			return true;
		}

		/// <summary>
		/// After a successful statistics load, sums the messages across threads and the sizes of
		/// all their attachments into statItem. For example, one thread with two messages, one
		/// carrying attachments of sizes 100 and 50, gives Count 2 and Size 150.
		/// </summary>
		protected override void OnStatLoaded(object sender, SyncCompletedEventArgs e)
		{
			base.OnStatLoaded(sender, e);
			if (e.IsSuccessCompleted)
			{
				int count = 0;
				long size = 0;
				foreach (SmsThread thread in this)
				{
					count += thread.Items.Count;
					foreach (SmsItem item in thread.Items)
					{
						foreach (Attachment attachment in item.Attachments)
						{
							size += attachment.Size;
						}
					}
				}
				this.statItem.Count = count;
				this.statItem.Size = size;
			}
		}

		/// <summary>
		/// Fills each thread's Record with fresh number records, message records with their
		/// attachments, a MessageCount, and AllRead (true when UnReadCount is 0). AcceptChanges
		/// runs only if SavePList succeeds, so a failed write leaves changes pending.
		/// </summary>
		protected override bool OnSave(AsyncTask task, object userState)
		{
			MessageContent content = new MessageContent();
			content.Threads = GetRecords<MsgThreadRecord>();

			foreach (SmsThread thread in this)
			{
				MsgThreadRecord record = thread.Record;
				List<MsgNumberRecord> numInfos = new List<MsgNumberRecord>();

				foreach (IMsgNumber item in thread.NumberInfos)
				{
					MsgNumberRecord m = new MsgNumberRecord();
					m.Number = item.Number;
					m.UnCanonNumber = item.UnCanonNumber;
					m.Country = item.Country;
					numInfos.Add(m);
				}
				record.NumberInfos = numInfos.ToArray();
				record.Items = thread.Items.GetRecords<MsgItemRecord>();
				foreach (SmsItem subItem in thread.Items)
				{
					MsgItemRecord itemRecord = subItem.Record;
					itemRecord.Attachments = subItem.Attachments.GetRecords<MsgAttachmentRecord>();
				}
				record.MessageCount = thread.Items.Count;
				record.AllRead = thread.UnReadCount == 0;
			}

			bool ret = owner.Device.FileManager.SavePList(SMSListName, content);
			if (ret)
			{
				AcceptChanges();
			}
			return ret;
		}

		public ISmsThread Add(int id, string[] numbers, DateTime lastTime)
		{
			SmsThread item = new SmsThread(owner, id, numbers, lastTime);
			// The id passed in is ignored. Each new thread gets the next maxId, starting at 1 in a
			// fresh list. maxId is also raised past the ids of threads loaded from the file.
			item.Id = ++maxId;
			this.Add(item);
			return item;
		}

		#region IMsgThreadList ≥…‘±

		public IMsgThread Add(string[] numbers, DateTime lastTime)
		{
			return this.Add(0, numbers, lastTime);
		}

		#endregion

		#region ISmsThreadList ≥…‘±

		/// <summary>
		/// Creates an empty thread stamped with the current local time; the id argument is replaced
		/// by the next maxId.
		/// </summary>
		ISmsThread ISmsThreadList.Add(int id)
		{
			return this.Add(id, string.Empty, 0, string.Empty, string.Empty, DateTime.Now);
		}

		public SmsThread Add(int id, string number, int contactId, string name, string content, DateTime time)
		{
			SmsThread item = new SmsThread(owner, id, number, contactId, name, content, time);
			item.Id = ++maxId;
			this.Add(item);
			return item;
		}

		ISmsThread ISmsThreadList.Find(int id)
		{
			return Find(id);
		}

		ISmsThread ISmsThreadList.Find(string[] numbers)
		{
			return Find(numbers);
		}

		IMsgThread IMsgThreadList.Find(string[] numbers)
		{
			return Find(numbers);
		}

		bool IMobileList<IMsgThread>.Remove(IMsgThread item)
		{
			return Remove(item);
		}

		IMsgThread IMobileList<IMsgThread>.this[int index]
		{
			get { return this[index]; }
		}
		#endregion
	}

	class SmsItemList : Base.BaseSmsItemList<SmsItem, ISmsItem>, ISmsItemList
	{
		SmsThread thread;
		/// <summary>
		/// Add rescans the existing messages before incrementing this value, so a new id always
		/// exceeds every id in the list.
		/// </summary>
		int maxId;

		internal SmsItemList(SmsThread thread)
			: base()
		{
			this.thread = thread;
		}

		/// <summary>
		/// Adding, removing or editing a message turns an already Saved thread into a modified one,
		/// so the thread list sees work to save.
		/// </summary>
		protected override void OnItemChanged(DataItemChangeEventArgs e)
		{
			base.OnItemChanged(e);

			switch (e.Action)
			{
				case DataItemAction.Added:
				case DataItemAction.Removed:
				case DataItemAction.ElementModify:
					if (thread.ItemState == DataItemState.Saved)
					{
						thread.SetModified();
					}
					break;
			}
		}

		/// <summary>
		/// Load and save do nothing here because messages are read and written inside the thread
		/// list's file.
		/// </summary>
		protected override bool OnLoad(AsyncTask task, object userState)
		{
			return true;
		}

		protected override bool OnSave(AsyncTask task, object userState)
		{
			return true;
		}

		/// <summary>
		/// For example, with existing ids 3 and 7 and maxId 0, maxId becomes 7 and the new message
		/// gets 8.
		/// </summary>
		public SmsItem Add()
		{
			SmsItem item = new SmsItem(thread);
			foreach (SmsItem existing in this)
			{
				if (existing.Id > maxId)
				{
					maxId = existing.Id;
				}
			}
			item.Id = ++maxId;
			this.Add(item);
			return item;
		}

		public SmsItem Add(SmsType smsType, string number, string body)
		{
			SmsItem item = Add();
			item.SmsType = smsType;
			item.Number = number;
			item.Body = body;
			//default time for output
			item.Time = Utility.DateTimeUtility.LocalToUtc(DateTime.Now);
			item.SendState = SmsSendState.Failed;
			return item;
		}

		/// <summary>
		/// Counts messages whose Read is false, giving 0 for an empty list.
		/// </summary>
		public int UnreadCount
		{
			get
			{
				int unreadCount = 0;
				foreach (ISmsItem item in this)
				{
					if (item.Read == false)
					{
						unreadCount++;
					}
				}
				return unreadCount;
			}
		}


		#region ISmsItemList ≥…‘±

		ISmsItem ISmsItemList.Add(SmsType smsType, string number, string body)
		{
			return this.Add(smsType, number, body);
		}

		ISmsItem ISmsItemList.Find(int id)
		{
			return Find(id);
		}

		ISmsItem ISmsItemList.this[int key]
		{
			get { return this[key]; }
		}

		#endregion

		#region IMsgItemList ≥…‘±

		IMsgItem IMsgItemList.Add(string number, string body)
		{
			return this.Add(number, body);
		}

		bool IMobileList<IMsgItem>.Remove(IMsgItem item)
		{
			return this.Remove(item);
		}

		IMsgItem IMobileList<IMsgItem>.this[int index]
		{
			get { return this[index]; }
		}

		#endregion
	}
}
