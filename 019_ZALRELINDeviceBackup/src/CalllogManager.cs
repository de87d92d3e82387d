/*
 * Gives a backup device's call log the same management shape as the other resource managers: one
 * call list, a clear that runs as an async task, and save preparation. That preparation does
 * nothing for adding, loads the list first for modifying, and clears it for deleting. Live-call
 * features are absent: hanging up throws, and the call-in event ignores subscribers.
 */
using ZALRELIN.Device.Base;

namespace ZALRELIN.Device.Backup
{
    /// <summary>
    /// 通话记录管理
    /// </summary>
    class CalllogManager : ICallManager
    {
        #region 字段

        private BackupDevice device;

        private CallItemList callList;

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public CalllogManager(BackupDevice device)
        {
            this.device = device;
            this.callList = new CallItemList(this);
        }

        #region IMobileResManager 成员

        public IAsyncTask ClearAll(SyncCompletedHandler completed, object userState)
        {
            // The clear is handed to an AsyncTask as its work callback. ClearWork empties the
            // list, marks it Loaded and raises its version.
            AsyncTask task = new AsyncTask(new AsyncTaskWorkCallback(this.ClearWork), null,
                  completed, userState);

            return task;
        }

        private bool ClearWork(AsyncTask task, object userState)
        {
            this.callList.ListClear();
            // Marking the list Loaded after clearing lets a later Modifying preparation skip
            // reloading the file. The version bump records the change.
            callList.SyncState = SyncState.Loaded;
            callList.IncVersion();
            return true;
        }
        #endregion

        #region IMobilePrepareSaveSync 成员

        public IAsyncTask PrepareSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
        {
            switch (purpose)
            {
                case PurposeOfPrepareSave.Adding:
                    return new DummyAsyncTask(true, completed, userState);
                case PurposeOfPrepareSave.Modifying:
                    if (this.callList.SyncState == SyncState.Loaded)
                    {
                        return new DummyAsyncTask(true, completed, userState);
                    }
                    else
                    {
                        return this.callList.Load(completed, userState);
                    }

                case PurposeOfPrepareSave.Deleting:
                    return this.ClearAll(completed, userState);

                default:
                    throw new System.ArgumentOutOfRangeException("Purpose");
            }
        }

        public IAsyncTask CheckSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
        {
            return null;
        }

        #endregion

        #region IMobileResManager 成员

        public BackupDevice Device
        {
            get { return this.device; }
        }

        #endregion

        #region ICallManager 成员

        public ICallItemList CallLog
        {
            get { return this.callList; }
        }

        public IAsyncTask Hangup(SyncCompletedHandler completed)
        {
            // Always throws NotSupportedException, because a backup cannot end a call.
            throw new System.NotSupportedException();
        }

        public event CallInEventHandler CallInNotification
        {
            // Handlers passed to add or remove are discarded, so subscribing has no effect.
            add { }
            remove { }
        }

        public CallCapacitabilities Capacitabilities
        {
            get
            {
                // Only adding call records is offered.
                return CallCapacitabilities.CanAdd;
            }
        }

        #endregion

    }

}
