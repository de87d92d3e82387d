using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup
{
    /// <summary>
    /// The alarms of the archive, kept in one property-list file.
    /// </summary>
    class AlarmClockManager : IAlarmClockManager
    {
        private const string AlarmListName = "AlarmClock.list";

        private BackupDevice device;

        public AlarmClockManager(BackupDevice device)
        {
            this.device = device;
        }

        /// <summary>
        /// Writes an empty alarm list over the stored one.
        /// </summary>
        public IAsyncTask ClearAll(SyncCompletedHandler callback, object userState)
        {
            AsyncTask task = new AsyncTask(new AsyncTaskWorkCallback(this.ClearWork), null, callback, userState);
            task.Start();
            return task;
        }

        private bool ClearWork(AsyncTask task, object userState)
        {
            return this.device.FileManager.SavePList(AlarmListName, new AlarmClockContent { Alarms = new AlarmClockRecord[0] });
        }

        /// <summary>
        /// Alarms are written as a whole, so only Clear has work to do first.
        /// </summary>
        public IAsyncTask PrepareSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
        {
            if (purpose == PurposeOfPrepareSave.Clear)
            {
                return this.ClearAll(completed, userState);
            }
            return new DummyAsyncTask(true, completed, userState);
        }

        public IAsyncTask CheckSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
        {
            return null;
        }
    }
}
