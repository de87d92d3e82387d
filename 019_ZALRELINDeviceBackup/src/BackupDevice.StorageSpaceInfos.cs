/*
 * Reports storage space for a backup device from the local drive that holds the backup archive.
 * StorageSpaceInfos owns three StorageSpaceInfo entries, Phone, Card and ExternalCard. Its load
 * step finds the drive containing the archive's directory and writes that drive's free, total and
 * used bytes into all three, so after a successful load they show identical figures.
 * StorageSpaceInfo is a plain holder whose sizes are set from outside and whose mount state starts
 * as Mounted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ZALRELIN.Device.Backup.Serialization;
using ZALRELIN.Device.Base;
using ZALRELIN.Device.DataSync;
using WUL.Tasks;
using DriveInfo = System.IO.DriveInfo;

namespace ZALRELIN.Device.Backup
{
    internal class StorageSpaceInfos : ReadSync, IStorageSpaceInfos
    {
        private BackupDevice device;

        private StorageSpaceInfo memory;
        private StorageSpaceInfo card;
        private StorageSpaceInfo externalCard;


        public StorageSpaceInfos(BackupDevice device)
        {
            this.device = device;

            memory = new StorageSpaceInfo(StoreMedium.Phone, "Phone");
            card = new StorageSpaceInfo(StoreMedium.Card, "Card");
            externalCard = new StorageSpaceInfo(StoreMedium.ExternalCard, "ExternalCard");
        }

        /// <summary>
        /// Copies the handler to a local first, so an unsubscribe on another thread can't null it
        /// between the check and the call.
        /// </summary>
        private void OnMousetedChanged()
        {
            EventHandler handler = MountedChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Marks the figures stale by setting the state to Unknown and bumping syncVersion; values
        /// already held are not cleared.
        /// </summary>
        internal void Reset()
        {
            syncState = SyncState.Unknown;
            ++syncVersion;
        }

        #region ReadSync Members
        /// <summary>
        /// Used is derived as Total minus Available, so a 500 GB drive with 120 GB free gives 380
        /// GB. When the drive is not ready, nothing is changed and the load reports failure.
        /// </summary>
        protected override bool OnLoad(AsyncTask task, object userState)
        {
            bool result = false;

            FileInfo fileInfo = new FileInfo(device.Archive.FullName);
            var driveInfo = FindBackupDrive(fileInfo.Directory);
            if (driveInfo.IsReady)
            {
                card.Available = driveInfo.AvailableFreeSpace;
                card.Total = driveInfo.TotalSize;
                card.Used = driveInfo.TotalSize - driveInfo.AvailableFreeSpace;

                memory.Available = driveInfo.AvailableFreeSpace;
                memory.Total = driveInfo.TotalSize;
                memory.Used = driveInfo.TotalSize - driveInfo.AvailableFreeSpace;

                externalCard.Available = driveInfo.AvailableFreeSpace;
                externalCard.Total = driveInfo.TotalSize;
                externalCard.Used = driveInfo.TotalSize - driveInfo.AvailableFreeSpace;
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Maps every drive by its root name and walks up from the archive directory until a full
        /// path matches one, so the deepest matching drive wins. For C:\Backups\Phone it tries
        /// C:\Backups\Phone, then C:\Backups, then C:\. If nothing matches, a DriveInfo is built
        /// from the directory's root name.
        /// </summary>
        private static DriveInfo FindBackupDrive(DirectoryInfo dirInfo)
        {
            var dict = new Dictionary<string, DriveInfo>();
            foreach (var driveInfo in DriveInfo.GetDrives())
            {
                dict[driveInfo.Name] = driveInfo;
            }

            DirectoryInfo pathRoot = dirInfo;
            while (pathRoot != null)
            {
                DriveInfo ret;
                if (dict.TryGetValue(pathRoot.FullName, out ret))
                {
                    return ret;
                }

                pathRoot = pathRoot.Parent;
            }

            return new DriveInfo(dirInfo.Root.Name);
        }
        #endregion

        #region IStorageSpaceInfos Members
        public IStorageSpaceInfo Memory
        {
            get { return memory; }
        }

        public IStorageSpaceInfo Card
        {
            get { return card; }
        }

        public IStorageSpaceInfo ExternalCard
        {
            get { return externalCard; }
        }

        public event EventHandler MountedChanged;
        #endregion
    }

    /// <summary>
    /// Plain holder of one storage area's figures. Total, Available and Used are set independently
    /// with no consistency check, the mount state stays Mounted, and CanWrite always reports true.
    /// </summary>
    public class StorageSpaceInfo : IStorageSpaceInfo
    {
        private string name;
        private long total;
        private long available;
        private long used;
        private StoreMedium storeMedium;
        private string rootPath = String.Empty;
        private StorageMountState mountState;

        public StorageSpaceInfo(StoreMedium storeMedium, string rootPath)
        {
            this.name = UnixPath.GetFileName(rootPath);
            this.storeMedium = storeMedium;
            this.rootPath = rootPath;
            this.mountState = StorageMountState.Mounted;
        }

        public string Name
        {
            get { return name; }
        }

        public long Total
        {
            get { return total; }
            set { total = value; }
        }

        public long Available
        {
            get { return available; }
            set { available = value; }
        }

        public long Used
        {
            get { return used; }
            set { used = value; }
        }

        public StoreMedium StoreMedium
        {
            get { return storeMedium; }
        }

        public string RootPath
        {
            get { return rootPath; }
            set { rootPath = value; }
        }

        public StorageMountState MountState
        {
            get { return mountState; }
        }

        public bool CanWrite
        {
            get { return true; }
        }
    }
}
