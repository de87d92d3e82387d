/*
 * Reports storage sizes for a broken device by measuring the local drive that holds the device's
 * scan output, not the phone itself. OnLoad finds that drive with FindBackupDrive and copies the
 * same free, total and used figures into all three entries: Memory, Card and ExternalCard. The
 * entries are created once in the constructor and updated in place on each load.
 */
using System;
using System.Collections.Generic;

using ZALRELIN.Device.Base;
using ZALRELIN.Device;
using System.IO;

namespace ZALRELIN.Device.Android.Broken
{
	internal class StorageSpaceInfos : ReadSync, IStorageSpaceInfos
    {
        public StorageSpaceInfos(BrokenDevice device)
		{
            this.device = device;
            this.memory = new StorageSpaceInfo(StoreMedium.Unknown, "Phone");
            this.card = new StorageSpaceInfo(StoreMedium.SD, "Card");
            this.externalCard = new StorageSpaceInfo(StoreMedium.TF, "ExternalCard");
        }
		#region private methods
        private void OnMousetedChanged()
		{
			EventHandler handle = MountedChanged;
			if (handle != null) {
				handle(this, EventArgs.Empty);
			}
		}
        #endregion
        #region Overrides
        /// <summary>
        /// Uses the directory of device.ScanSavePath. If the drive is not ready, the sizes keep
        /// their previous values and the load reports failure. Used is derived; for example, a 500
        /// GB drive with 120 GB free gives 380 GB used.
        /// </summary>
        protected override bool OnLoad(AsyncTask task, object userState)
        {
            bool success = false;
            FileInfo info = new FileInfo(device.ScanSavePath);
            DriveInfo backupInfo = FindBackupDrive(info.Directory);
            if (backupInfo.IsReady)
            {
                card.Available = backupInfo.AvailableFreeSpace;
                card.Total = backupInfo.TotalSize;
                card.Used = backupInfo.TotalSize - backupInfo.AvailableFreeSpace;

                memory.Available = backupInfo.AvailableFreeSpace;
                memory.Total = backupInfo.TotalSize;
                memory.Used = backupInfo.TotalSize - backupInfo.AvailableFreeSpace;

                externalCard.Available = backupInfo.AvailableFreeSpace;
                externalCard.Total = backupInfo.TotalSize;
                externalCard.Used = backupInfo.TotalSize - backupInfo.AvailableFreeSpace;

                success = true;
            }
            return success;
        }

        /// <summary>
        /// Maps each drive's root name to its DriveInfo, then walks from dirInfo up through its
        /// parents until a full path equals a root name. For D:\Scans\Out, the walk checks
        /// D:\Scans\Out, then D:\Scans, and then matches D:\. If no drive matches, a DriveInfo is
        /// built from the directory's root name.
        /// </summary>
        private static DriveInfo FindBackupDrive(DirectoryInfo dirInfo)
        {
            DriveInfo driveInfo = null;
            Dictionary<string, DriveInfo> dict = new Dictionary<string, DriveInfo>();
            foreach (DriveInfo info in DriveInfo.GetDrives())
            {
                // Indexer assignment keeps the last drive if two report the same name, where Add
                // would throw.
                dict[info.Name] = info;
            }

            // Find Drive Root Path
            DirectoryInfo temp = dirInfo;
            for (; temp != null; temp = temp.Parent)
            {
                // The default dictionary comparison is case-sensitive, so a path whose drive
                // letter casing differs from the drive name misses here and falls back to the
                // root-name DriveInfo.
                if (dict.TryGetValue(temp.FullName, out driveInfo))
                    break;
            }

            if (driveInfo == null)
            {
                driveInfo = new DriveInfo(dirInfo.Root.Name);
            }
            return driveInfo;
        }

        #endregion
        #region Public properties
		public IStorageSpaceInfo Memory {
			get { return memory; }
		}

		public IStorageSpaceInfo Card {
			get { return card; }
		}

        public IStorageSpaceInfo ExternalCard
        {
            get { return externalCard; }
        }
        #endregion
        #region Private members
        private BrokenDevice device;
		private StorageSpaceInfo memory;
		private StorageSpaceInfo card;
        private StorageSpaceInfo externalCard;
        #endregion
        #region Events
		public event EventHandler MountedChanged;
		#endregion
	}
}
