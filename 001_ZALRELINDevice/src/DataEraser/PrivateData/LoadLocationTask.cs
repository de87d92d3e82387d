/*
 * Runs as an async task that adds each distinct coordinate pair from the backup's photo database
 * to the manager's LocationList. If the database file does not exist, nothing is added and the
 * task still reports success.
 */
using System.IO;
using ZALRELIN.Common;
using ZALRELIN.Common.Data;

namespace ZALRELIN.Device.DataEraser.PrivateData
{
    class LoadLocationTask : AsyncTask
    {
        private LocationsManager owner;

        public LoadLocationTask(LocationsManager owner, SyncCompletedHandler completed, object userstate)
            : base(completed, userstate)
        {
            this.owner = owner;
        }

        protected override bool OnWork(object userstate)
        {
            if (File.Exists(owner.Owner.BackupDirectoryInfo.PhotoDBFullPath))
            {
                using (EraserLocationDB db = new EraserLocationDB(owner.Owner.BackupDirectoryInfo.PhotoDBFullPath))
                {
                    System.Collections.Generic.List<BaseLocationRecord> locations = db.GetItems();
                    if (locations != null && locations.Count > 0)
                    {
                        foreach (BaseLocationRecord item in locations)
                        {
                            // AcceptChanges is called after each Add rather than once after the
                            // loop.
                            this.owner.LocationsList.Add(item.latitude, item.longitude);
                            this.owner.LocationsList.AcceptChanges();
                        }
                    }
                }
            }

            return true;
        }
    }
}
