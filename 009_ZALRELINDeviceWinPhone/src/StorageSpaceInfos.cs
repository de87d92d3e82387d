/*
 * Reports the phone's storage capacity as read from its MTP storages. OnLoadWork copies the first
 * storage into card as fixed storage and, when exactly two storages exist, the second into
 * externalCard as removable. memory is never filled here. After each load it stores the root path
 * with the most free space, which WINPHONE_DIRECTORY_MUSIC builds on. Load only creates the task,
 * so the caller must start it.
 */
using System;

namespace ZALRELIN.Device.WinPhone
{
    class StorageSpaceInfos : IStorageSpaceInfos, IMobileReadSync
    {
        WinPhoneBackupDevice device;
        StorageSpaceInfo memory, card, externalCard;
        public StorageSpaceInfos(WinPhoneBackupDevice device)
        {
            this.device = device;
            memory = new StorageSpaceInfo();
            card = new StorageSpaceInfo();
            externalCard = new StorageSpaceInfo();
        }
        /// <summary>
        /// Empty until OnLoadWork has run, so the music path is "/Music" before the first load.
        /// </summary>
        string WINPHONE_DIRECTORY_MNT_HEAD = "";
        event EventHandler onMounetedChanged;
        /// <summary>
        /// Copies the delegate to a local first, so a handler removed between the null check and
        /// the call can't cause a null invocation.
        /// </summary>
        void OnMousetedChanged()
        {
            var h = onMounetedChanged;
            if (h != null)
                h(this, EventArgs.Empty);
        }

        internal void Reset()
        {

        }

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

        public event EventHandler MountedChanged
        {
            add { onMounetedChanged += value; }
            remove { onMounetedChanged -= value; }
        }

        #endregion

        /// <summary>
        /// With no storages the card and external card keep their old values and the state becomes
        /// UnSync; the root path is recomputed and SyncVersion goes up either way.
        /// </summary>
        bool OnLoadWork(AsyncTask task, object userState)
        {
            bool isSuccess = false;
            if (device.MTPDevice.StorageMtpObjects != null && device.MTPDevice.StorageMtpObjects.Count > 0)
            {
                var mtpStorage = device.MTPDevice.StorageMtpObjects[0];
                long availableBytes = (long)mtpStorage.AvaiableSpace;
                long capacityBytes = (long)mtpStorage.TotalSpace;
                card.CanWrite = true;
                card.Load(StoreMedium.Fixed, capacityBytes, availableBytes, mtpStorage.FullPath);
                // A third storage, if present, is ignored, and with three or more the external
                // card is not loaded at all.
                if (device.MTPDevice.StorageMtpObjects.Count == 2)
                {
                    mtpStorage = device.MTPDevice.StorageMtpObjects[1];
                    availableBytes = (long)mtpStorage.AvaiableSpace;
                    capacityBytes = (long)mtpStorage.TotalSpace;
                    externalCard.CanWrite = true;
                    externalCard.Load(StoreMedium.Removable, capacityBytes, availableBytes, mtpStorage.FullPath);
                }
                isSuccess = true;
            }

            WINPHONE_DIRECTORY_MNT_HEAD = IStorageSpaceInfosHelper.GetMaxAvailableStorageRootPath(this);
            if (isSuccess)
                syncState = SyncState.Sync;
            else
                syncState = SyncState.UnSync;
            syncVersion++;
            return isSuccess;
        }

        #region IMobileReadSync Members

        /// <summary>
        /// Unlike PhotoManager.Load, this returns the task without starting it.
        /// </summary>
        public IAsyncTask Load(SyncCompletedHandler completed, object userState)
        {
            AsyncTask task = new AsyncTask(new AsyncTaskWorkCallback(OnLoadWork), null,
                       completed, userState);
            return task;
        }

        protected SyncState syncState;
        public SyncState SyncState
        {
            get { return syncState; }
        }

        public MobileSyncSupports SyncSupports
        {
            get { return MobileSyncSupports.Load; }
        }

        int syncVersion;
        public int SyncVersion
        {
            // Each read returns the current value without changing it.
            get { return syncVersion; }
        }
        #endregion

        public string WINPHONE_DIRECTORY_MUSIC
        {
            get
            {
                return WINPHONE_DIRECTORY_MNT_HEAD + "/Music";
            }
        }
    }

    /// <summary>
    /// Space figures for one storage. The setters change single values without recomputing the
    /// others.
    /// </summary>
    class StorageSpaceInfo : IStorageSpaceInfo
    {
        long total, available, used;
        StoreMedium storeMedium;
        string rootPath = string.Empty;
        bool canWrite = false;

        public StorageSpaceInfo(){ }
        public StorageSpaceInfo(StoreMedium storeMedium, string rootPath)
        {
            this.storeMedium = storeMedium;
            this.rootPath = rootPath;
        }

        /// <summary>
        /// Negative totals and free space are clamped to 0, and used is their difference: total 100
        /// and available 30 give 70. used is not clamped, so it turns negative when available
        /// exceeds total.
        /// </summary>
        public void Load(StoreMedium storeMedium, long total, long available, string rootPath)
        {
            this.storeMedium = storeMedium;
            this.total = Math.Max(0, total);
            this.available = Math.Max(0, available);
            this.used = this.total - this.available;
            this.rootPath = rootPath;
        }

        #region IStorageSpaceInfo Members

        /// <summary>
        /// Returns the root path, so Name and RootPath always agree.
        /// </summary>
        public string Name
        {
            get { return rootPath; }
        }

        public long Total
        {
            get
            {
                return total;
            }
            set
            {
                total = value;
            }
        }

        public long Available
        {
            get
            {
                return available;
            }
            set
            {
                available = value;
            }
        }

        public long Used
        {
            get
            {
                return used;
            }
            set
            {
                used = value;
            }
        }

        public StoreMedium StoreMedium
        {
            get { return storeMedium; }
        }

        public string RootPath
        {
            get
            {
                return rootPath;
            }
            set
            {
                rootPath = value;
            }
        }

        public StorageMountState MountState
        {
            get { throw new NotImplementedException(); }
        }

        public bool CanWrite
        {
            get
            {
                return canWrite;
            }
            set
            {
                canWrite = value;
            }
        }

        #endregion
    }
}
