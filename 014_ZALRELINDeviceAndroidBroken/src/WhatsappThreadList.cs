/*
 * Loads every WhatsApp conversation on the device from a scanned database. OnWayLoad makes sure
 * the device's phone database task has succeeded, runs the WhatsApp scan, and only then parses the
 * file at ScanWhatsAppDBPath. ParseDB adds threads from the database. For each thread in the list
 * it then appends messages and their attachments, accepts changes on each new object and marks
 * every filled list Loaded. Add makes new threads with sequential ids, and OnSave does nothing.
 */
using System;
using ZALRELIN.Device.Cabinate;
using ZALRELIN.Device;
using ZALRELIN.Device.Base;
using ZALRELIN.Device.Android.Broken.Recovery;
using ZALRELIN.Device.Android.Broken.Interop;
using System.Collections.Generic;

namespace ZALRELIN.Device.Android.Broken
{
	class WhatsappThreadList : BaseMsgThreadList<WhatsappThread, IWhatsappThread>, IWhatsappThreadList
	{
		// Fields
		private WhatsappManager owner;

		// Methods
		internal WhatsappThreadList(WhatsappManager owner)
		{
			this.owner = owner;
		}

		protected override bool OnWayLoad(AsyncTask task, MobileResLoadWay loadWay)
		{
			bool succeeded = false;

			// This task belongs to the device; if it has already completed successfully it is not
			// run again.
			GetPhoneDBTask loadPhoneDBTask = owner.Device.LoadPhoneDBtask;
			if(!loadPhoneDBTask.IsSuccessCompleted)
			{
                succeeded = task.ExecuteTask(loadPhoneDBTask);
            }
			else
			{
				succeeded = true;
			}

			if(succeeded)
			{
				// The WhatsApp scan runs only after the phone database step succeeds; if the scan
				// fails, parsing is skipped and the load reports false.
				succeeded = task.ExecuteTask(owner.Device.GetScanDBTask(DBScanType.WhatsApp));
				if(succeeded)
					ParseDB(task);
			}
			return succeeded;
		}

		/// <summary>
		/// Sets exitThread to the first thread with the record's id, or null; it returns false for
		/// every input, so callers must test exitThread instead.
		/// </summary>
		private bool Find(BaseWhatsappMsgThreadRecord record, out WhatsappThread exitThread)
		{
			exitThread = null;
			foreach(WhatsappThread thread in owner.Threads)
			{
				 if(thread.Id == record.id)
				 {
					 exitThread = thread;
					 break;
				 }
			}
			return false;
		}

		private void ParseDB(AsyncTask task)
		{
			using(AndroidWhatsappMsgDB db = new AndroidWhatsappMsgDB(owner.Device.ScanWhatsAppDBPath, false))
			{
				if(db.Exists)
				{
					var threads = db.GetThreads();
					foreach(var whatsappthreadrecord in threads)
					{
						WhatsappThread exitThread = null;
						// Example: a recovered record short-circuits past Find, so a new thread is
						// added even if its id already exists; any other record adds a thread only
						// when no thread has its id.
						if(whatsappthreadrecord.IsRecovered || !Find(whatsappthreadrecord, out exitThread))
						{
							if(exitThread == null)
							{
								exitThread = new WhatsappThread(owner, whatsappthreadrecord);
								owner.Threads.ListAdd(exitThread);
								exitThread.AcceptChanges();
							}
						}
					}

					// Runs over every thread now in the list, including ones that were present
					// before this parse.
					foreach(var existThread in owner.Threads)
					{
						task.ExecuteTask(IMobileReadSyncHelper.Load(existThread.Items, SyncLoadKind.CompletedWay));
						var items = db.GetItems(existThread);

						foreach(var msgrecord in items)
						{
							var newMsgItem = new WhatsappMsgItem(existThread, msgrecord);
							existThread.Items.ListAdd(newMsgItem);
							newMsgItem.AcceptChanges();

							var attachments = db.GetAttachments(newMsgItem);
							foreach(var attachmentrecord in attachments)
							{
								var attachment = new WhatsappAttachment(newMsgItem, attachmentrecord);
								newMsgItem.Attachments.ListAdd(attachment);
								attachment.AcceptChanges();
							}

							// Marked Loaded only after all of its attachments have been appended.
							newMsgItem.Attachments.SyncState = SyncState.Loaded;
						}

						existThread.Items.SyncState = SyncState.Loaded;
					}
				}
			}
		}
		
		protected override bool OnSave(AsyncTask task, object userState)
		{

			return true;
		}

		/// <summary>
		/// Hides the base Find(int) with a linear match on id and returns null when none matches;
		/// WhatsappMsgItem.ThreadId uses it.
		/// </summary>
		public new IWhatsappThread Find(int id)
		{
			foreach(WhatsappThread thread in this)
			{
				if(thread.Id == id)
				{
					return thread;
				}
			}
			return null;
		}
		
		IMsgThread IMsgThreadList.Find(string[] a)
		{
			return base.Find(a);
		}

		/// <summary>
		/// Example: with maxThreadId 7 the new thread gets Id 8 and the counter becomes 8; the
		/// numbers are stored as given, without any matching against existing threads.
		/// </summary>
		public IMsgThread Add(string[] numbers, DateTime lastTime)
		{
			WhatsappThread thread = new WhatsappThread(owner);
			thread.Id = ++owner.maxThreadId;
			thread.Record.numbers = numbers;
			thread.Time = lastTime;
            base.ListAdd(thread);
			return thread;
		}

		bool IMobileList<IMsgThread>.Remove(IMsgThread item)
		{
            return base.Remove(item);
		}

		IMsgThread IMobileList<IMsgThread>.this[int index]
		{
			get { return this[index]; }
		}

		// Properties
		public WhatsappManager Owner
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
