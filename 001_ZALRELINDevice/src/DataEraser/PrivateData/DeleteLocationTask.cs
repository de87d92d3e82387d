/*
 * Runs as an async task that clears the chosen coordinates in the backup's photo database, then
 * calls EraserSqliteDBHelper.EraserDBDeletedData on that file, then updates the backup's Mbdb
 * entry for it. Each stage runs only when the one before it returned true, so a cancelled deletion
 * skips both later stages. Progress moves by an equal share per item.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using ZALRELIN.Device.DataEraser.Common;
using ZALRELIN.Device.PrivateData.Locations;
using System.IO;

namespace ZALRELIN.Device.DataEraser.PrivateData
{
    class DeleteLocationTask:AsyncTask
    {
        private LocationsManager owner;
        private ICollection checkDeletedList;

        public DeleteLocationTask(LocationsManager owner, ICollection deleteList, SyncCompletedHandler completed, object userstate)
            : base(completed, userstate)
        {
            this.owner = owner;
            this.checkDeletedList = deleteList;
        }

        protected override bool OnWork(object userstate)
        {
            bool bResult = DeleteLocations();
            if (bResult) // deleted location items from source data
            {
                bResult = EraserSqliteDBHelper.EraserDBDeletedData(owner.Owner.BackupDirectoryInfo.PhotoDBFullPath);
                if (bResult)
                {
                    bResult = ZALRELIN.Device.DataEraser.Common.MbdbFileHelper.UpdateMbdbFile(owner.Owner.BackupDirectoryInfo.FullName, owner.Owner.Version, Path.GetFileName(owner.Owner.BackupDirectoryInfo.PhotoDBFullPath), owner.Owner.BackupDirectoryInfo.PhotoDBFullPath);
                }
            }

            return bResult;
        }

        private bool DeleteLocations()
        {
            bool bResult = true;
            // A null or empty list counts as success, so OnWork still goes on to the database
            // cleanup and the Mbdb update.
            if (checkDeletedList != null && checkDeletedList.Count > 0)
            {
                double perProgress = GetPerProgress();

                using (EraserLocationDB db = new EraserLocationDB(owner.Owner.BackupDirectoryInfo.PhotoDBFullPath))
                {
                    foreach (ILocation item in checkDeletedList)
                    {
                        // Progress is reported before the cancel check, so the item that sees the
                        // cancel still adds its share.
                        base.OnStepChanged(perProgress);

                        if (base.IsCancelled)
                        {
                            return false;
                        }

                        if (base.IsCancelled)
                        {
                            bResult = false;
                            break;
                        }

                        // The bool from DeleteItem is not checked here, so a failed item neither
                        // ends the loop nor changes bResult.
                        db.DeleteItem(item);
                    }
                }
            }

            return bResult;
        }

        private double GetPerProgress()
        {
            // A null or empty list gives 1; DeleteLocations only calls this with a non-empty list.
            double perProgress = 1;

            if (checkDeletedList != null && checkDeletedList.Count > 0)
            {
                // With 4 items each step is 1.0 / 4 = 0.25, so the steps add up to 1.
                perProgress = 1.0 / checkDeletedList.Count;
            }

            return perProgress;
        }
    }
}
