/*
 * Coordinates a device's calendars and calendar events as two lists that are loaded, saved and
 * cleared together. Load and Save each bundle one task per list into a MultiAsyncTask and start
 * it. Through OnLoaded, the manager's own sync state moves from Loading to either Loaded or Error.
 * Save preparation works as in the other managers: adding needs nothing, modifying loads first
 * unless already loaded, and deleting clears both lists at once. Statistics come only from the
 * event list.
 */
using System;

namespace ZALRELIN.Device.Backup
{
    class CalendarManager : ICalendarManager
    {
        #region 字段

        private BackupDevice device;

        /// <summary>
        /// Manager-level state, kept apart from each list's own SyncState. Load, OnLoaded and
        /// ClearAll set it, and PrepareSave reads it.
        /// </summary>
        private SyncState syncState;

        private CalendarList calendarList;
        private CalendarEventList calendarEventList;
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public CalendarManager(BackupDevice device)
        {
            this.device = device;
            this.calendarList = new CalendarList(this);
            this.calendarEventList = new CalendarEventList(this);
        }

        public IAsyncTask Load(SyncCompletedHandler completed, object userState)
        {
            // Set before the tasks start, so callers see Loading while the combined load runs.
            syncState = SyncState.Loading;

            MultiAsyncTask task = new MultiAsyncTask(
                new SyncCompletedHandler(this.OnLoaded),
                completed, null, userState);
            // The per-list tasks get null callbacks and state. The caller's completed handler goes
            // to the combined task instead.
            task.Add(this.calendarList.GetLoadTask(null, null));
            task.Add(this.calendarEventList.GetLoadTask(null, null));
            
            task.Start();
            return task;
        }

        private void OnLoaded(object sender, SyncCompletedEventArgs e)
        {
            // Any result other than Succeeded leaves the manager in Error, not only an outright
            // failure.
            if (e.Result == SyncResult.Succeeded)
            {
                syncState = SyncState.Loaded;
            }
            else
            {
                syncState = SyncState.Error;
            }
        }

        #region ICalendarManager 成员

        public BackupDevice Device
        {
            get { return this.device; }
        }

        public SyncState SyncState
        {
            get { return this.syncState; }
        }

        public int SyncVersion
        {
            get
            {
                // Sum of both lists' versions: for example, 3 for calendars and 5 for events gives
                // 8. Raising either list's version raises the sum.
                return this.calendarList.SyncVersion + this.calendarEventList.SyncVersion;
            }
        }

        public MobileSyncSupports SyncSupports
        {
            get
            {
                return MobileSyncSupports.LoadAddModify;
            }
        }

        /// <summary>
        /// Clears both lists at once and marks each list and the manager Loaded. It raises both
        /// versions, then returns a DummyAsyncTask carrying success.
        /// </summary>
        public IAsyncTask ClearAll(SyncCompletedHandler callback, object userState)
        {
            this.calendarList.ListClear();
            this.calendarList.SyncState = SyncState.Loaded;
            this.calendarList.IncVersion();

            this.calendarEventList.ListClear();
            this.calendarEventList.SyncState = SyncState.Loaded;
            this.calendarEventList.IncVersion();

            syncState = SyncState.Loaded;
            return new DummyAsyncTask(true, callback, userState);
        }

        public IAsyncTask PrepareSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
        {
            switch (purpose)
            {
                case PurposeOfPrepareSave.Adding:
                    return new DummyAsyncTask(true, completed, userState);
                case PurposeOfPrepareSave.Modifying:
                    // This checks the manager's state, not each list's. A manager left in Error,
                    // or never loaded, therefore reloads both lists.
                    if (this.SyncState == SyncState.Loaded)
                    {
                        return new DummyAsyncTask(true, completed, userState);
                    }
                    else
                    {
                        return Load(completed, userState);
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

        #region ICalendarManager 成员

        public ICalendarList Calendars
        {
            get { return this.calendarList; }
        }


        public ICalendarEventList Events
        {
            get { return this.calendarEventList; }
        }

        #endregion

        #region IMobileSync 成员

        public MobileSyncMethods SupportSyncMethods
        {
            get { return MobileSyncMethods.PerItem; }
        }

        public IAsyncTask Save(SyncCompletedHandler completed, object userState)
        {
            MultiAsyncTask task = new MultiAsyncTask(completed, userState);
            task.Add(this.calendarList.Save(null, null));
            task.Add(this.calendarEventList.Save(null, null));

            task.Start();

            return task;
        }
        #endregion

        #region IMobileStatistics 成员

        public IStatItem StatItem
        {
            get
            {
                // Only the event list supplies statistics; the calendars themselves are not
                // counted.
                return calendarEventList.StatItem;
            }
        }

        public IAsyncTask LoadStat(SyncCompletedHandler completed, object userState)
        {
            return calendarEventList.LoadStat(completed, userState);
        }

        #endregion
    }
}
