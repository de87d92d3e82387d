/*
 * Keeps the messages of one SmsThread, or, when built from an SMSManager, a list spanning all
 * threads. Find scans linearly by id, and UnreadCount recounts on every call. Add creates a
 * message stamped with the current time and an Initial send state. Load and Save only move
 * syncState; Save first sorts the items by time. OnSaveSms, as a completion handler, copies the
 * message count and the newest message's snippet and time back onto the owning thread.
 */
#region Namespace

using System;
using System.Collections.Generic;
using ZALRELIN.Device;
using ZALRELIN.Device.Base;
using ZALRELIN.Utility;
using ZALRELIN.Device.Data;
using ZALRELIN.Device.Android.Broken.Interop;
using ZALRELIN.Device.Base.SMS;
using ZALRELIN.Device.Broken;

#endregion

namespace ZALRELIN.Device.Android.Broken
{
    class SmsItemList : DataItemList<SmsItem, ISmsItem>, ISmsItemList
    {
        /// <summary>
        /// Exactly one of thread and smsManager is set, depending on the constructor; Add relies on
        /// this to choose where the new message belongs.
        /// </summary>
        SmsThread thread;
        SyncState syncState;
        SMSManager smsManager;
        bool isLoadAll;
        
        internal SmsItemList(SMSManager smsManager)
        {
            this.smsManager = smsManager;
            isLoadAll = true;
        }

        internal SmsItemList(SmsThread thread)
        {
            this.thread = thread;
        }

        #region ISpecialIdItemMobileList<ISmsItem> Members

        public IAsyncTask Load(SyncCompletedHandler callback, object userState)
        {
            syncState = SyncState.Loading;
            return null;
        }

        public IAsyncTask Save(SyncCompletedHandler callback, object userState)
        {
            return Save(callback, null, userState);
        }

        public IAsyncTask Save(SyncCompletedHandler allCompleted, SyncItemCompletedHandler callback, object userState)
        {
            this.syncState = SyncState.Saving;
            ListSort(TimeComparer);
            return null;
        }

        /// <summary>
        /// Ascending by time, with ties broken by id; two messages with the same time and ids 7 and
        /// 3 sort as 3, then 7.
        /// </summary>
        int TimeComparer(SmsItem a, SmsItem b)
        {
            int result = a.Time.CompareTo(b.Time);
            if (result == 0)
            {
                result = a.Id.CompareTo(b.Id);
            }
            return result;
        }

        void OnSaveSms(object sender, SyncCompletedEventArgs args)
        {
            if (args.Result == SyncResult.Successful)
            {
                // An edit is opened and committed here only when the thread has no pending
                // changes. If it already has some, these updates are left pending with them.
                bool isChangeThread = thread.ItemState == DataItemState.Unchanged;
                if (isChangeThread)
                {
                    thread.BeginEdit();
                }

                thread.MessageCount = this.Count;
                // The snippet and time are copied only for a thread whose id is 0. They come from
                // the last item, which is the newest after the time sort in Save.
                if (thread.Id == 0 && Count > 0)
                {
                    IMsgItem sms = this[Count - 1];
                    thread.Snippet = sms.Body;
                    thread.Time = sms.Time;
                }

                if (isChangeThread)
                {
                    thread.EndEdit();
                    thread.AcceptChanges();
                }

                syncState = SyncState.Completed;
            }
        }

        #endregion

        #region ISmsItemList 成员

        ISmsItem ISmsItemList.Find(int id)
        {
            return this.Find(id);
        }

        public SmsItem Find(int id)
        {
            foreach (SmsItem sms in this)
            {
                if (sms.Id == id)
                {
                    return sms;
                }
            }
            return null;
        }

        public SmsItem Add(SmsType smsType, string number, string body)
        {
            // The SmsItem(thread) constructor gives the message the next id from the manager's
            // maxId. The manager-wide list files the message under the thread of its number.
            SmsItem sms = new SmsItem(thread ?? (SmsThread)(smsManager.Threads.Find(new string[] { number }) ?? smsManager.Threads.Add(new string[] { number }, DateTime.Now)));
            sms.SmsType = smsType;
            sms.Number = number;
            sms.Body = body;
            sms.Time = DateTime.Now;
            sms.SendState = SmsSendState.Initial;
            this.Add(sms);
            return sms;
        }

        /// <summary>
        /// The untyped interface Add always files the message as Inbox.
        /// </summary>
        IMsgItem IMsgItemList.Add(string number, string body)
        {
            return this.Add(SmsType.Inbox, number, body);
        }

        ISmsItem ISmsItemList.Add(SmsType smsType, string number, string body)
        {
            return this.Add(smsType, number, body);
        }

        #endregion

        #region ISmsItemList 成员

        /// <summary>
        /// Counts every item whose Read flag is false; nothing is cached.
        /// </summary>
        public int UnreadCount
        {
            get 
            {
                int result = 0;
                foreach (ISmsItem item in this)
                {
                    if (!item.Read)
                    {
                        ++result;
                    }
                }
                return result;
            }
        }

        #endregion

        #region IExMobileList<ISmsItem> 成员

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
            set
            {
                this.syncState = value;
            }
        }

        public MobileSyncSupports SyncSupports
        {
            get { return MobileSyncSupports.LoadSave; }
        }

        #endregion

        #region IExEnumerable<ISmsItem> 成员

        /// <summary>
        /// The cast throws InvalidCastException when the item is not an ISmsItem.
        /// </summary>
        public bool Remove(IMsgItem item)
        {
            return base.Remove((ISmsItem)item);
        }

        public IMsgItem this[int index]
        {
            get
            {
                return base[index];
            }
        }

        #endregion
    }
}
