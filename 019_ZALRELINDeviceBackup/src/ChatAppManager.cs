using System;

namespace ZALRELIN.Device.Backup
{
    /// <summary>
    /// The chats of one messenger app (WhatsApp, Viber, Kik or Line), kept in the archive as
    /// "&lt;appName&gt;.list" with their messages and attachments.
    /// </summary>
    internal class ChatAppManager
        : IWhatsappManager, IViberManager, IKikManager, ILineManager, IMobileReadSync, IMobileWriteSync
    {
        BackupDevice device;
        string appName;
        ChatThreadList threads;

        public ChatAppManager(BackupDevice device, string appName)
        {
            this.device = device;
            this.appName = appName;
            threads = new ChatThreadList(this);
        }

        internal BackupDevice Device
        {
            get { return device; }
        }

        /// <summary>
        /// Names the list file and the attachments folder in the archive.
        /// </summary>
        internal string AppName
        {
            get { return appName; }
        }

        #region IMobileResManager

        /// <summary>
        /// Empties the threads in memory and marks them loaded, so a later save writes an empty
        /// list instead of the file being read back.
        /// </summary>
        public IAsyncTask ClearAll(SyncCompletedHandler completed, object userState)
        {
            threads.ListClear();
            threads.SyncState = SyncState.Loaded;
            threads.IncVersion();
            return new DummyAsyncTask(true, completed, userState);
        }

        /// <summary>
        /// Adding needs nothing first; changing needs the threads loaded; clearing starts from an
        /// empty list.
        /// </summary>
        public IAsyncTask PrepareSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
        {
            switch (purpose)
            {
                case PurposeOfPrepareSave.Add:
                    return new DummyAsyncTask(true, completed, userState);
                case PurposeOfPrepareSave.Change:
                    if (threads.SyncState == SyncState.Loaded)
                    {
                        return new DummyAsyncTask(true, completed, userState);
                    }
                    return threads.Load(completed, userState);
                case PurposeOfPrepareSave.Clear:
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

        #region IMobileReadSync, IMobileWriteSync

        public SyncState SyncState
        {
            get { return threads.SyncState; }
        }

        public int SyncVersion
        {
            get { return threads.SyncVersion; }
        }

        public MobileSyncSupports SyncSupports
        {
            get { return threads.SyncSupports; }
        }

        public IAsyncTask Load(SyncCompletedHandler completed, object userState)
        {
            return threads.Load(completed, userState);
        }

        public IAsyncTask Save(SyncCompletedHandler completed, object userState)
        {
            return threads.Save(completed, userState);
        }

        #endregion

        #region IMsgResManager

        public ChatThreadList Threads
        {
            get { return threads; }
        }

        IMsgThreadList IMsgResManager.Threads
        {
            get { return threads; }
        }

        /// <summary>
        /// Counts the messages of the loaded threads; 0 before they are loaded.
        /// </summary>
        public int MsgCount
        {
            get
            {
                int count = 0;
                foreach (ChatThread thread in threads)
                {
                    count += thread.Items.Count;
                }
                return count;
            }
        }

        #endregion

        /// <summary>
        /// Always null: the archive keeps no Viber calls.
        /// </summary>
        public IViberCallLogList CallLogs
        {
            get { return null; }
        }

        /// <summary>
        /// Always null: the archive keeps no Kik account.
        /// </summary>
        public IKikAccount Account
        {
            get { return null; }
        }
    }
}
