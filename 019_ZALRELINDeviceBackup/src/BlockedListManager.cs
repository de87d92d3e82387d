/*
 * Owns the single blocked-call list of a backup device and handles the save-preparation steps for
 * it. Adding needs nothing, modifying needs the list loaded first, and deleting empties it. The
 * list gets this manager as its owner, and through it reaches the device's file manager.
 */
namespace ZALRELIN.Device.Backup
{
    /// <summary>
    /// 排除列表管理器
    /// </summary>
    class BlockedListManager : IBlockedListManager
    {
        #region 字段

        private BackupDevice device;

        private BlockedCallList blockedList;

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public BlockedListManager(BackupDevice device)
        {
            this.device = device;
            this.blockedList = new BlockedCallList(this);
        }

        #region IMobileResManager 成员

        public IAsyncTask ClearAll(SyncCompletedHandler completed, object userState)
        {
            // The emptying is handed to an AsyncTask as its work callback rather than done here.
            AsyncTask task = new AsyncTask(new AsyncTaskWorkCallback(this.ClearWork), null,
                  completed, userState);

            return task;
        }

        private bool ClearWork(AsyncTask task, object userState)
        {
            // After clearing, the list is marked Loaded and its version is raised. It then counts
            // as a loaded, empty, changed list, so a later Modifying preparation does not reload
            // it from the file.
            this.blockedList.ListClear();
            blockedList.SyncState = SyncState.Loaded;
            blockedList.IncVersion();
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
                    // An unloaded list is loaded first so edits apply to the stored items. An
                    // already loaded list gets a DummyAsyncTask that reports success.
                    if (this.blockedList.SyncState == SyncState.Loaded)
                    {
                        return new DummyAsyncTask(true, completed, userState);
                    }
                    else
                    {
                        return this.blockedList.Load(completed, userState);
                    }

                case PurposeOfPrepareSave.Deleting:
                    return this.ClearAll(completed, userState);

                default:
                    throw new System.ArgumentOutOfRangeException("Purpose");
            }
        }

        public IAsyncTask CheckSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
        {
            // Returns null for every purpose, so no post-save check task is offered.
            return null;
        }

        #endregion

        #region IBlockedListManager 成员

        public IBlockedCallList BlockedList
        {
            get { return this.blockedList; }
        }

        #endregion

        #region IMobileResManager 成员

        public BackupDevice Device
        {
            get { return this.device; }
        }

        #endregion

    }

}
