/*
 * Loads the device's SMS conversations and their messages from a scanned database. Load wraps
 * OnLoadThreads in an AsyncTask. That method ensures the phone database has been fetched, then
 * runs the SMS scan task, and only if both succeed calls ParseDB. ParseDB opens the scan result,
 * adds a SmsThread for each thread record not already present in the manager's Threads, and fills
 * every thread with its messages. After a successful load syncState stays Completed, so later
 * loads return at once without re-reading. The Add overloads create threads through the owner's id
 * counter, and Find matches by id or by number set.
 */
#region Namespace

using System;
using System.Collections.Generic;
using ZALRELIN.Utility;
using ZALRELIN.Device;
using ZALRELIN.Device.Android.Broken.Interop;
using ZALRELIN.Device.Base.SMS;
using ZALRELIN.Device.Base;
using ZALRELIN.Device.Android.Broken.Recovery;
using ZALRELIN.Device.Data;

#endregion

namespace ZALRELIN.Device.Android.Broken
{
    class SmsThreadList : DataItemList<SmsThread, ISmsThread>, ISmsThreadList
    {
        SMSManager owner;
        SyncState syncState;

        internal SmsThreadList(SMSManager owner)
        {
            this.owner = owner;
        }

        public IAsyncTask Load(SyncCompletedHandler callback, object userState)
        {
            return AsyncTask.NewTask(string.Empty, OnLoadThreads, callback, userState);
        }

        /// <summary>
        /// Returns immediately once a load has completed. Otherwise the list is cleared first so
        /// the load starts from an empty list.
        /// </summary>
        bool OnLoadThreads(AsyncTask task)
        {
            if (syncState == SyncState.Completed)
            {
                return true;
            }

            bool result = false;
            ListClear();

            this.syncState = SyncState.Loading;

            GetPhoneDBTask loadDbCmd = owner.Device.LoadPhoneDBtask;
            // The phone database task is run again only if it has not already completed
            // successfully.
            if (!loadDbCmd.IsSuccessCompleted)
            {
                result = task.ExecuteTask(loadDbCmd);
            }
            else
            {
                result = true;
            }

            if (result)
            {
                // ParseDB runs only when both tasks succeed; on failure syncState remains Loading
                // and false is returned.
                AsyncTask scanTask = owner.Device.GetScanDBTask(DBScanType.SMS);
                result = task.ExecuteTask(scanTask);
                if (result)
                {
                    ParseDB(task);
                    this.syncState = SyncState.Completed;
                }
            }

            return result;
        }

        /// <summary>
        /// Sets exitThread to the first thread in owner.Threads whose Id equals record.id, or
        /// leaves it null.
        /// </summary>
        bool Find(ZALRELIN.Device.Base.BaseSmsThreadRecord record, out SmsThread exitThread)
        {
            exitThread = null;
            foreach (SmsThread st in owner.Threads)
            {
                if (st.Id == record.id)
                {
                    exitThread = st;
                    break;
                }
            }
            return false;
        }

        void ParseDB(AsyncTask task)
        {
            // The database is disposed at the end of the using block; when it does not exist
            // nothing is loaded, but the caller still marks the list Completed.
            using (AndroidSMSDB db = new AndroidSMSDB(owner.Device.ScanSMSDBPath, false))
            {
                if (db.Exists)
                {
                    foreach (BaseSmsThreadRecord record in db.GetThreads())
                    {
                        SmsThread item = null;
                        // A new thread is created and added only when Find left item null, meaning
                        // no existing thread has the record's id.
                        if (record.IsRecovered || !Find(record, out item))
                        {
                            if (item == null)
                            {
                                item = new SmsThread(owner, record);
                                owner.Threads.ListAdd(item);
                                item.AcceptChanges();
                            }
                        }
                    }

                    // This second pass covers every thread in owner.Threads, both those just added
                    // and any that were already present.
                    foreach (SmsThread thread in owner.Threads)
                    {
                        // Each thread's own item load task runs inside this task before the
                        // database's messages are appended.
                        task.ExecuteTask(thread.Items.Load(SyncLoadKind.All));

                        foreach (AndroidSmsRecord record in db.GetItems(thread))
                        {
                            // Each message is accepted right after it is added. Its attachment
                            // list is marked Completed so it reports as already synchronised.
                            SmsItem sms = new SmsItem(thread, record);
                            thread.Items.ListAdd(sms);
                            sms.AcceptChanges();
                            sms.Attachments.SyncState = SyncState.Completed;
                        }

                        thread.Items.SyncState = SyncState.Completed;
                    }
                }
            }
        }

        public IAsyncTask Save(SyncCompletedHandler callback, object userState)
        {
            return Save(callback, null, userState);
        }

        public IAsyncTask Save(SyncCompletedHandler allCompleted, SyncItemCompletedHandler callback, object userState)
        {
            this.syncState = SyncState.Saving;
            
            return null;
        }

        /// <summary>
        /// Fills in a missing time (DateTime.MinValue) from the latest message time, writing it
        /// back onto the thread; a thread with messages at 9:00 and 10:00 gets 10:00. Sorts
        /// ascending by time, with ties broken by id.
        /// </summary>
        int TimeComparer(SmsThread a, SmsThread b)
        {
            if (a.Time == DateTime.MinValue && a.Items != null)
            {
                DateTime lastTime = DateTime.MinValue;
                foreach (ISmsItem item in a.Items)
                {
                    if (item.Time > lastTime) lastTime = item.Time;
                }
                a.Time = lastTime;
            }
            if (b.Time == DateTime.MinValue && b.Items != null)
            {
                DateTime lastTime = DateTime.MinValue;
                foreach (ISmsItem item in b.Items)
                {
                    if (item.Time > lastTime) lastTime = item.Time;
                }
                b.Time = lastTime;
            }
            int result = a.Time.CompareTo(b.Time);
            if (result == 0)
            {
                result = a.Id.CompareTo(b.Id);
            }
            return result;
        }

        void OnSaveSmsThread(object sender, SyncCompletedEventArgs args)
        {
            if (args.Result == SyncResult.Successful)
            {
                syncState = SyncState.Completed;
            }
        }

        #region ISmsThreadList 成员
        
        IMsgThread IMsgThreadList.Find(string[] numbers)
        {
            return this.Find(numbers);
        }

        public bool Remove(IMsgThread item)
        {
            return base.Remove((ISmsThread)item);
        }

        ISmsThread ISmsThreadList.Find(int id)
        {
            return this.Find(id);
        }

        public SmsThread Find(int id)
        {
            foreach (SmsThread sms in this)
            {
                if (sms.Id == id)
                {
                    return sms;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first thread whose numbers StringUtils.StringArrayEquals reports equal to
        /// the given array, or null.
        /// </summary>
        public ISmsThread Find(string[] numbers)
        {
            foreach (SmsThread sms in this)
            {
                if (StringUtils.StringArrayEquals(sms.Numbers, numbers))
                {
                    return sms;
                }
            }
            return null;
        }

        /// <summary>
        /// Resets the list's sync state to Unknown before adding; an id of 0 allocates from the
        /// owner's counter.
        /// </summary>
        ISmsThread ISmsThreadList.Add(int id, string[] numbers, DateTime lastTime)
        {
            SyncState = ZALRELIN.Device.SyncState.Unknown;
            SmsThread sms = new SmsThread(owner, id, numbers, lastTime);
            this.Add(sms);
            return sms;
        }

        /// <summary>
        /// Creates a thread with an empty number and the current time; id 0 allocates as above.
        /// </summary>
        ISmsThread ISmsThreadList.Add(int id)
        {
            return this.Add(id, string.Empty, 0, string.Empty, string.Empty, DateTime.Now);
        }

        public SmsThread Add(int id, string number, int contactId, string name, string content, DateTime time)
        {
            SmsThread sms = new SmsThread(owner, id, number, contactId, name, content, time);
            this.Add(sms);
            return sms;
        }

        /// <summary>
        /// Always passes id 0, so the thread takes the next counter value.
        /// </summary>
        public IMsgThread Add(string[] numbers, DateTime lastTime)
        {
            SmsThread sms = new SmsThread(owner, 0, numbers, lastTime);
            this.Add(sms);
            return sms;
        }

        #endregion
        
        #region IMobileListSync 成员

        public MobileSyncMethods SupportSyncMethods
        {
            get { return MobileSyncMethods.All; }
        }

        public SyncState SyncState
        {
            get
            {
                return syncState;
            }
            internal set
            {
                this.syncState = value;
            }
        }

        public MobileSyncSupports SyncSupports
        {
            get { return MobileSyncSupports.LoadSave; }
        }

        /// <summary>
        /// Statistics loading and its state are delegated to the device's shared Statistics object.
        /// </summary>
        public IAsyncTask LoadStat(SyncCompletedHandler completed, object userState)
        {
            return this.owner.Device.Statistics.Load(completed, userState);
        }

        public SyncState StatState
        {
            get { return this.owner.Device.Statistics.SyncState; }
        }

        #endregion

        #region IExEnumerable<ISmsThread> 成员

        public IMsgThread this[int index]
        {
            get
            {
                return base[index];
            }
        }

        #endregion
    }
}
