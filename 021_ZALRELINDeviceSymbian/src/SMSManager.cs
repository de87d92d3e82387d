/*
 * Gives access to the SMS threads of a Symbian device and sends messages through one sending
 * thread created with id 0. SendSms adds a new item to that thread's list, starts its send task,
 * and hands back both the item and the task. The sending thread's list is also exposed as AllSms.
 * SMSCount reads that list's count when it is synchronized and otherwise sums the item counts of
 * every thread. Subscribers register through the SmsNotification event, which OnSmsNotification
 * raises.
 */
using ZALRELIN.Device.Base;

namespace ZALRELIN.Device.Symbian
{
    class SMSManager : ISmsManager, IMobileResManager
    {
        /// <summary>
        /// Capabilities reported to callers: the number, content, time and type of a message can be
        /// written.
        /// </summary>
        const SmsCapacitabilities capacitities = SmsCapacitabilities.CanWriteNumber |
                                       SmsCapacitabilities.CanWriteContent |
                                       SmsCapacitabilities.CanWriteTime |
                                       SmsCapacitabilities.CanWriteType;

        SymbianDevice device;
        SymbianSmsThreadList threads;
        SymbianSmsThread sendingThread;

        public SMSManager(SymbianDevice device)
        {
            this.device = device;
            this.threads = new SymbianSmsThreadList(this);
            // The item list of this thread holds newly sent messages and is the same list returned
            // as AllSms.
            this.sendingThread = new SymbianSmsThread(this, 0, string.Empty, true);
        }

        #region ISmsManager Members

        public ISmsItem SendSms(string toNumber, string content, SmsType smsType, SyncCompletedHandler completed, out IAsyncTask task)
        {
            // Both a number and content are required. If either is null or empty, nothing is
            // added, task is set to null and null is returned, so callers must check the result
            // before using the task.
            if (!string.IsNullOrEmpty(toNumber) && !string.IsNullOrEmpty(content))
            {
                SmsItem smsItem = this.sendingThread.Items.Add(smsType, toNumber, content);
                // The item is already in the sending thread's list when its send task starts; Send
                // receives the completed handler and a null user state.
                task = smsItem.Send(completed, null);
                return smsItem;
            }
            task = null;
            return null;
        }

        public int SMSCount
        {
            get
            {
                // Example: when the sending list is Synchronized with 120 items, 120 is returned
                // whatever the threads hold; otherwise three threads with 5, 7 and 0 items give
                // 12.
                if (sendingThread.Items.SyncState == SyncState.Synchronized)
                {
                    return sendingThread.Items.Count;
                }
                else
                {
                    int countAll = 0;
                    foreach (SymbianSmsThread th in this.threads)
                    {
                        countAll += th.Items.Count;
                    }
                    return countAll;
                }
            }
        }

        #endregion

        #region IMobileSync Members


        public SymbianDevice Device
        {
            get { return device; }
        }

        public ISmsThreadList Threads
        {
            get { return threads; }
        }

        #endregion

        #region ISmsManager Members


        ISmsThreadList ISmsManager.Threads
        {
            get { return this.threads; }
        }

        ISmsItemList ISmsManager.AllSms
        {
            get { return this.sendingThread.Items; }
        }

        public SymbianSmsItemList AllSms
        {
            get { return this.sendingThread.Items; }
        }
        public SmsCapacitabilities Capacitabilities
        {
            get { return capacitities; }
        }
        #endregion
        #region ISmsManager Members
        SmsNotificationEventHandler onSmsNotification;

        public event SmsNotificationEventHandler SmsNotification
        {
            add { onSmsNotification += value; }
            remove { onSmsNotification -= value; }
        }
        void OnSmsNotification(SmsNotificationEventArgs e)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot leave a null to invoke.
            SmsNotificationEventHandler h = onSmsNotification;
            if (h != null)
                h(this, e);
        }
        #endregion
        #region IMediaResManager Members

        public IAsyncTask ClearAll(SyncCompletedHandler callback, object userState)
        {
            return null;
        }

        #endregion

        public IAsyncTask PrepareSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
        {
            return null;
        }

        public IAsyncTask CheckSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
        {
            return null;
        }
    }
}
