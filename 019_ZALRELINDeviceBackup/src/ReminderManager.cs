/*
 * Coordinates the backup's reminders: it owns one RemindersList, tracks its own load state and
 * answers the prepare-save step used before changes are written. Load and Save wrap the list's
 * tasks in a MultiAsyncTask. Load sets the manager's state to loading, and OnLoaded records
 * success or failure from the result. ClearAll resets the list in memory and marks both the list
 * and the manager as loaded. Statistics are delegated to the list.
 */
using System;
using System.Ext;
using INT_TASK = ZALRELIN.Device.IAsyncTask;

using ZALRELIN.Device.Base;
using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup
{
	/// <summary>
	/// 备份设备的提醒管理
	/// </summary>
	internal class ReminderManager : IReminderManager, IMobileResManager, IMobilePrepareSaveSync, IMobileStatistics
	{
		/// <summary>
		/// Internal so RemindersList can reach the device's FileManager through its owner.
		/// </summary>
		internal BackupDevice device;
		#region IMobileResManager 成员
		/// <summary>
		/// Manager-level state, separate from the list's own SyncState; PrepareChange checks this
		/// one.
		/// </summary>
		private SyncState syncState;
		private RemindersList remindersList;

        public ReminderManager(BackupDevice device)
		{
            this.device = device;
			remindersList = new RemindersList(this);
		}

		public INT_TASK Load( SyncCompletedHandler completed, object userState)
        {
            syncState = SyncState.Loading;
            // OnLoaded is passed with the caller's completed handler, so the state is updated from
            // the combined result.
            MultiAsyncTask task = new MultiAsyncTask(OnLoaded, completed, null, userState);
            // The list's task is created with no handler or state of its own; completion is
            // reported by the wrapping task.
            task.Add(remindersList.GetLoadTask(null, null));
            task.Start();
            return task;
		}

        void OnLoaded(object sender, SyncCompletedEventArgs e)
        {
            // Only SyncResult.Completed counts as success; any other result marks the load failed.
            if (e.Result == SyncResult.Completed)
            {
                syncState = SyncState.LoadSucced;
            }
            else
            {
                syncState = SyncState.LoadFailed;
            }
		}

		public SyncState SyncState
		{
			get { return syncState; }
		}

		public int SyncVersion
		{
			get { return remindersList.SyncVersion; }
		}

		public MobileSyncSupports SyncSupports
		{
			get { return MobileSyncSupports.Load | MobileSyncSupports.Save; }
		}

        /// <summary>
        /// Both the list and the manager are marked loaded, so a following PrepareChange will not
        /// reload the discarded data.
        /// </summary>
        public INT_TASK ClearAll(SyncCompletedHandler callback, object userState)
        {
            remindersList.ListClear();
            remindersList.SyncState = SyncState.LoadSucced;
            remindersList.IncVersion();
            syncState = SyncState.LoadSucced;
            return new DummyAsyncTask(true, callback, userState);
        }
        #endregion

        /// <summary>
        /// PrepareChange loads only when the manager has not loaded successfully; for example,
        /// after a failed load the next PrepareChange loads again.
        /// </summary>
        public INT_TASK PrepareSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
        {
            switch (purpose)
            {
                case PurposeOfPrepareSave.PrepareAdd:
                    return new DummyAsyncTask(true, completed, userState);
                case PurposeOfPrepareSave.PrepareChange:
                    if (SyncState == SyncState.LoadSucced)
                        return new DummyAsyncTask(true, completed, userState);
                    else
                        return Load(completed, userState);
                case PurposeOfPrepareSave.PrepareReload:
                    return ClearAll(completed, userState);
                default:
                    throw new ArgumentOutOfRangeException("Purpose");
            }
        }


        public INT_TASK CheckSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
        {
            return null;
        }

        public IReminderList Reminders
        {
            get { return remindersList; }
        }


        public MobileSyncMethods SupportSyncMethods
        {
            get { return MobileSyncMethods.FullSync; }
        }

        /// <summary>
        /// Unlike Load, this changes no state here; the outcome goes only to completed.
        /// </summary>
        public INT_TASK Save(SyncCompletedHandler completed, object userState)
        {
            MultiAsyncTask task = new MultiAsyncTask(completed, userState);
            task.Add(remindersList.Save(null, null));
            task.Start();
            return task;
        }
        #region IMobileStatistics 成员

        public IStatItem StatItem
        {
            get { return remindersList.StatItem; }
        }

        public INT_TASK LoadStat(SyncCompletedHandler completed, object userState)
        {
            return remindersList.LoadStat(completed, userState);
        }

        #endregion
    }
}
