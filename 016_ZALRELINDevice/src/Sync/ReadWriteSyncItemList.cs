namespace ZALRELIN.Device
{
    /// <summary>
    /// A DataItemList loaded as a whole by OnLoad; SyncState follows the load.
    /// </summary>
    public class ReadSyncDataItemList<T, TI> : DataItemList<T, TI>, IMobileReadSync, IMobileSync, IMobileStatistics
        where T : class, TI, IDataItem
        where TI : class
    {
        protected readonly Base.StatItem statItem = new Base.StatItem();

        /// <summary>
        /// The item count, refreshed by LoadStat.
        /// </summary>
        public IStatItem StatItem { get { return statItem; } }

        /// <summary>
        /// Loads the list unless it is loaded, then OnStatLoaded refreshes StatItem before the
        /// caller's handler runs.
        /// </summary>
        public virtual IAsyncTask LoadStat(SyncCompletedHandler completed, object userState)
        {
            SyncCompletedHandler handlers = OnStatLoaded;
            handlers += completed;
            if (SyncState == SyncState.Loaded)
            {
                return new DummyAsyncTask(true, handlers, userState);
            }
            return Load(handlers, userState);
        }

        protected virtual void OnStatLoaded(object sender, SyncCompletedEventArgs e)
        {
            if (e.IsSuccessCompleted)
            {
                statItem.Count = Count;
                statItem.IsDirtied = false;
            }
        }

        protected SyncState syncState;

        public SyncState SyncState { get { return syncState; } protected internal set { syncState = value; } }

        /// <summary>
        /// State of the figures in StatItem.
        /// </summary>
        public SyncState StatState { get { return statItem.statState; } }

        /// <summary>
        /// Forgets the loaded items, so the next load reads them again.
        /// </summary>
        public void Reset()
        {
            ListClear();
            syncState = SyncState.Unknown;
        }
        public virtual MobileSyncSupports SyncSupports { get { return MobileSyncSupports.Load; } }
        public virtual MobileSyncMethods SupportSyncMethods { get { return MobileSyncMethods.Load; } }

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
    /// A DataItemList loaded by OnLoad and saved by OnSave as a whole; the default save accepts
    /// the changes.
    /// </summary>
    public class ReadWriteSyncItemList<T, TI> : ReadSyncDataItemList<T, TI>, IMobileWriteSync, IMobileListSync
        where T : class, TI, IDataItem
        where TI : class
    {
        public override MobileSyncSupports SyncSupports { get { return MobileSyncSupports.Load | MobileSyncSupports.Save; } }
        public override MobileSyncMethods SupportSyncMethods { get { return MobileSyncMethods.Load | MobileSyncMethods.Save; } }

        /// <summary>
        /// The save, not started yet; itemCompleted hears of it with this list as the item.
        /// </summary>
        public AsyncTask GetSaveTask(SyncCompletedHandler allCompleted, SyncItemCompletedHandler itemCompleted, object userState)
        {
            return new SyncItemAsyncTask(DoSave, userState, allCompleted, userState, itemCompleted, this) { Name = GetType().Name + ".Save" };
        }

        public IAsyncTask Save(SyncCompletedHandler allCompleted, SyncItemCompletedHandler itemCompleted, object userState)
        {
            AsyncTask task = GetSaveTask(allCompleted, itemCompleted, userState);
            task.Start();
            return task;
        }

        public IAsyncTask Save(SyncCompletedHandler completed, object userState)
        {
            return Save(completed, null, userState);
        }

        protected virtual bool OnSave(AsyncTask task, object userState)
        {
            AcceptChanges();
            return true;
        }

        private bool DoSave(AsyncTask task, object userState)
        {
            return SyncWork.Run(task, userState, OnSave, SyncState.Saving, SyncState.Loaded, s => SyncState = s, IncVersion);
        }
    }
}

namespace ZALRELIN.Device.Base
{
    /// <summary>
    /// ReadWriteSyncItemList under the Base name some parts use.
    /// </summary>
    public class ReadWriteSyncItemList<T, TI> : ZALRELIN.Device.ReadWriteSyncItemList<T, TI>
        where T : class, TI, IDataItem
        where TI : class
    {
    }
}
