/*
 * Ties the WeChat backup data of one device together: a thread list holding the messages, a
 * contact list, and the current account. Loading and sync state follow the thread list alone;
 * ClearAll empties both lists in memory. PrepareSave decides, based on the purpose, whether to
 * complete at once, load the threads first, or clear. MsgCount uses the cached statistic while it
 * is still valid and otherwise counts the messages in the loaded threads.
 */
using System;

namespace ZALRELIN.Device.Backup
{
    class WeChatManager : IWeChatManager, IMsgResManager, IMobilePrepareSaveSync
    {

        /// <summary>
        /// The device whose FileManager both lists use to read and write their files.
        /// </summary>
        BackupDevice device;

        WeChatThreadList threads;
        WeChatContactItemList contacts;

        WeChatAccount wechatAccount;

        /// <summary>
        /// Only held here: it is set and read through AccountDir, and nothing in this class uses
        /// it.
        /// </summary>
        string accountdir;

        public WeChatManager(BackupDevice device)
        {
            this.device = device;

            threads = new WeChatThreadList(this);
            contacts = new WeChatContactItemList(this);

            wechatAccount = new WeChatAccount();
        }

        public IAsyncTask ClearAll(SyncCompletedHandler completed, object userState)
        {
            // The lists are cleared in memory only; the returned task is already complete with
            // success.
            threads.ListClear();
            contacts.ListClear();

            return new DummyAsyncTask(true, completed, userState);
        }

        public IAsyncTask PrepareSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
        {
            switch (purpose)
            {
                case PurposeOfPrepareSave.CheckDup:
                    return new DummyAsyncTask(true, completed, userState);
                case PurposeOfPrepareSave.Overwrite:
                    {
                        // When the threads are already loaded there is nothing to fetch, so the
                        // caller gets a task that is already complete; otherwise the threads are
                        // loaded and completed is called when that finishes.
                        if (SyncState == SyncState.Loaded)
                        {
                            return new DummyAsyncTask(true, completed, userState);
                        }
                        else
                        {
                            return Load(completed, userState);
                        }
                    }
                case PurposeOfPrepareSave.Clear:
                    return ClearAll(completed, userState);
                // Any purpose not handled above throws instead of returning a task.
                default: throw new ArgumentOutOfRangeException("Purpose");
            }
        }

        public IAsyncTask Load(SyncCompletedHandler completed, object userState)
        {
            // The state is set to Loading before the task is started, so SyncState reads Loading
            // while the task is running.
            threads.SyncState = SyncState.Loading;

            var task = new MultiAsyncTask(completed, userState);

            // Only the thread list's load task is added; the contacts have their own load.
            var loadTask = threads.GetLoadTask(completed, userState);
            task.Add(loadTask);

            task.Start();
            return task;
        }


        public IAsyncTask CheckSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
        {
            return null;
        }


        public SyncState SyncState
        {
            get
            {
                // Taken from the thread list alone.
                return threads.SyncState;
            }
        }

        public BackupDevice Device
        {
            get { return device; }
        }

        public void SetWeChatAccount(string wechatid, string phonenumber)
        {
            // A new account object replaces the current one, so Name and HeadImage go back to
            // null.
            wechatAccount = new WeChatAccount();
            wechatAccount.Id = wechatid;
            wechatAccount.PhoneNumber = phonenumber;
        }

        public int MsgCount
        {
            get
            {
                // While the thread statistic is not dirtied, its stored Count is used without
                // walking any threads.
                if (!this.threads.StatItem.IsDirtied)
                {
                    return this.threads.StatItem.Count;
                }
                else
                {
                    int count = 0;
                    // Once dirtied, messages are counted only when the threads are loaded;
                    // otherwise 0 is returned. For example, two loaded threads holding 3 and 5
                    // messages give 8.
                    if (this.threads.SyncState == SyncState.Loaded)
                    {
                        foreach (WeChatThread t in this.threads)
                        {
                            count += t.Items.Count;
                        }

                    }
                    return count;
                }
            }
        }

        public WeChatThreadList Threads
        {
            get { return threads; }
        }

        IMsgThreadList IMsgResManager.Threads
        {
            get { return threads; }
        }

        public WeChatContactItemList Contacts
        {
            get { return contacts; }
        }

        IWeChatContactItemList IWeChatManager.Contacts
        {
            get { return contacts; }
        }

        IWeChatAccount IWeChatManager.Account
        {
            get { return wechatAccount; }
        }

        public WeChatAccount Account
        {
            get { return wechatAccount; }
            set { wechatAccount = value; }
        }

        public string AccountDir
        {
            get { return accountdir; }
            set { accountdir = value; }
        }
    }
}
