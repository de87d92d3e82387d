namespace ZALRELIN.Device
{
    /// <summary>
    /// A resource loaded as a whole by OnLoad in a task; SyncState follows the load and
    /// SyncVersion grows with every successful one.
    /// </summary>
    public abstract class ReadSync : IMobileReadSync, IMobileSync
    {
        protected int syncVersion;
        protected SyncState syncState;

        public SyncState SyncState { get { return syncState; } protected internal set { syncState = value; } }
        public int SyncVersion { get { return syncVersion; } }
        public virtual MobileSyncSupports SyncSupports { get { return MobileSyncSupports.Load; } }
        public virtual MobileSyncMethods SupportSyncMethods { get { return MobileSyncMethods.Load; } }

        public void IncVersion()
        {
            System.Threading.Interlocked.Increment(ref syncVersion);
        }

        /// <summary>
        /// The load, not started yet.
        /// </summary>
        public AsyncTask GetLoadTask(SyncCompletedHandler completed, object userState)
        {
            return new AsyncTask(DoLoad, userState, completed, userState) { Name = GetType().Name + ".Load" };
        }

        public virtual IAsyncTask Load(SyncCompletedHandler completed, object userState)
        {
            AsyncTask task = GetLoadTask(completed, userState);
            task.Start();
            return task;
        }

        protected virtual bool OnLoad(AsyncTask task, object userState)
        {
            return true;
        }

        private bool DoLoad(AsyncTask task, object userState)
        {
            return SyncWork.Run(task, userState, OnLoad, SyncState.Loading, SyncState.Loaded, s => SyncState = s, IncVersion);
        }
    }

    /// <summary>
    /// Runs a load or save step and sets the resource's SyncState around it, before the task's
    /// completed handlers run: working while it runs, done after success, Error after a failure.
    /// </summary>
    internal static class SyncWork
    {
        internal static bool Run(AsyncTask task, object userState, System.Func<AsyncTask, object, bool> work, SyncState working, SyncState done,
            System.Action<SyncState> setState, System.Action incVersion)
        {
            bool result = false;
            setState(working);
            try
            {
                result = work(task, userState);
            }
            finally
            {
                setState(result ? done : (task.IsCancelled ? SyncState.Unknown : SyncState.Error));
                if (result)
                {
                    incVersion();
                }
            }
            return result;
        }
    }

    /// <summary>
    /// A ReadSync resource that can also be cleared (OnClear) and readied for saving.
    /// </summary>
    public abstract class BaseMobileReadSync : ReadSync, IMobilePrepareSaveSync
    {
        protected virtual bool OnClear(AsyncTask task, object userState)
        {
            return true;
        }

        private bool DoClear(AsyncTask task, object userState)
        {
            return SyncWork.Run(task, userState, OnClear, SyncState.Saving, SyncState.Loaded, s => SyncState = s, IncVersion);
        }

        #region IMobilePrepareSaveSync

        /// <summary>
        /// Clears the resource; an emptied resource counts as loaded.
        /// </summary>
        public virtual IAsyncTask ClearAll(SyncCompletedHandler completed, object userState)
        {
            AsyncTask task = new AsyncTask(DoClear, userState, completed, userState);
            task.Start();
            return task;
        }

        /// <summary>
        /// Clear empties the resource; any other purpose loads it unless it is loaded.
        /// </summary>
        public virtual IAsyncTask PrepareSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
        {
            if (purpose == PurposeOfPrepareSave.Clear)
            {
                return ClearAll(completed, userState);
            }
            if (SyncState == SyncState.Loaded)
            {
                return new DummyAsyncTask(true, completed, userState);
            }
            return Load(completed, userState);
        }

        public virtual IAsyncTask CheckSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
        {
            return new DummyAsyncTask(true, completed, userState);
        }

        #endregion
    }
}
