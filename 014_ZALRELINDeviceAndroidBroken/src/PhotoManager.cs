/*
 * Photo manager for a device in recovery mode. Loading does not read photos itself: it starts or
 * joins the device's ScanSDTask and waits for it. Scan results arrive through AddScanMedia, which
 * puts every photo into one folder keyed by the device's ScanSavePath. syncState and syncVersion
 * are changed under syncRoot during a load. CheckLoad, while the state is not Done, empties the
 * folder list and adds photos to the file types the device scans.
 */
using System;
using System.Diagnostics;
using System.Threading;

using ZALRELIN.Conversion;
using ZALRELIN.Device.Base;
using ZALRELIN.Device.Android.Broken.Recovery;
using ZALRELIN.Device.Android.Broken.Interop;
using ZALRELIN.Device.Android.Interop;
using ZALRELIN.Device.Android.Interop.Photo;
using ZALRELIN.Imaging;



namespace ZALRELIN.Device.Android.Broken
{
    class PhotoManager : IPhotoManager
    {
        BrokenDevice device;
        PhotoFolderList folderList;
        int syncVersion;
        object syncRoot = new object();
        protected SyncState syncState;
        /// <summary>
        /// Extensions are lowercase and have no dot. The same array instance is shared by every
        /// PhotoManager and returned by SupportFileExtensions.
        /// </summary>
        private static string[] supportFileExtensions = new string[] {  "jpg", "jpeg", "gif", "png", "bmp", "tif", "tiff" };

        internal PhotoManager(BrokenDevice device)
        {
            this.device = device;
            folderList = new PhotoFolderList(this);
        }
        public PhotoFolderList Folders
        {
            get { return folderList; }
        }

        IPhotoFolderList IPhotoManager.Folders
        {
            get { return this.folderList; }
        }

        public IFavoriteFolders FavoriteFolders
        {
            get { return null; }
        }

        #region BrokenRecovery


        public IScanMedia AddScanMedia(ScanMedia media)
        {
            // Folder Add returns the existing folder for this path, so all scanned photos gather
            // in a single folder; the Internal category applies only when that folder is first
            // created.
            PhotoFolder folder = (PhotoFolder)folderList.Add(this.device.ScanSavePath, MediaFolderCategory.Internal);
            return folder.Items.Add(media);
        }


        #endregion

        #region IDisposable Members

        ~PhotoManager()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The method is empty, so Dispose and the finalizer release nothing.
        /// </summary>
        protected void Dispose(bool disposing)
        {
        }

        #endregion

        #region IMobileListSync Members

        /// <summary>
        /// syncRoot is held for the whole load, including the wait loop, so a second load or any
        /// other holder of SyncRoot blocks until this scan ends. When the state is already Done,
        /// the method returns true at once but still bumps syncVersion.
        /// </summary>
        private bool OnLoadWork(AsyncTask task, object userState)
        {
            bool ret = false;

            lock (syncRoot)
            {
                if (syncState == SyncState.Done)
                {
                    ret = true;
                }
                else
                {
                    syncState = SyncState.Busy;

                    // The shared scan is started only once; a later load only registers its own
                    // task as a waiter on it.
                    if (false == this.device.ScanSDTask.IsStarted) this.device.ScanSDTask.Start();
                    this.device.ScanSDTask.AddWaitTask(task);
                    
                    // Polls every 200 ms and stops as soon as this task is cancelled, the scan
                    // completes, or this task completes.
                    while ((false == task.IsCancelled) && (false == this.device.ScanSDTask.IsCompleted) && (false == task.IsCompleted)) //file count = 0
                    {
                        Thread.Sleep(200);
                    }
                    // The scan is cancelled only when this task was cancelled and the scan is
                    // still running.
                    if (task.IsCancelled && (false == this.device.ScanSDTask.IsCompleted)) this.device.ScanSDTask.Cancel();

                    // The result is false when the scan was cancelled, so the state is not marked
                    // Done and a later load starts a new scan.
                    ret = (false == this.device.ScanSDTask.IsCancelled);
                }

                if (ret)
                {
                    syncState = SyncState.Done;
                }
                else
                {
                    syncState = SyncState.Error;
                }
                // The version rises on every load, successful or not: two loads that both end Done
                // leave it raised by 2.
                syncVersion++;
            }

            return ret;
        }


        public IAsyncTask Load(SyncCompletedHandler callback, object userState)
        {
            AsyncTask task = new AsyncTask(OnLoadWork, null, callback, userState);
            task.Start();
            return task;
        }

        #endregion

        #region IMobileClear Members

        public IAsyncTask ClearAll(SyncCompletedHandler completed, object userState)
        {
            return null;
        }

        #endregion

        #region IMobileLoadSaveSync Members

        public IAsyncTask CheckLoad(PurposeOfPrepareLoad purpose, SyncCompletedHandler completed, object userState)
        {
            // syncState is read without taking syncRoot. Both branches return null, so callers get
            // no task to wait on.
            if (this.syncState != SyncState.Done)
            {
                ((BaseDataItemList)this.folderList).ListClear();
                this.device.AddScanfileType(RawFileScanType.ScanFile_Photo);
            }
            return null;
        }

        public IAsyncTask PrepareSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
        {
            switch (purpose)
            {
                case PurposeOfPrepareSave.Append:
                case PurposeOfPrepareSave.Replace:
                    // For Append and Replace, a manager already Done returns a DummyAsyncTask
                    // built with true; otherwise a full Load runs. Clear goes to ClearAll, which
                    // returns null, and any other purpose throws ArgumentOutOfRangeException.
                    if (this.SyncState == SyncState.Done)
                        return new DummyAsyncTask(true, completed, userState);
                    else
                        return this.Load(completed, userState);

                case PurposeOfPrepareSave.Clear:
                    return this.ClearAll(completed, userState);

                default:
                    throw new ArgumentOutOfRangeException("Purpose");
            }
        }

        public IAsyncTask CheckSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
        {
            return null;
        }



        #endregion

        #region IMobileSync Members

        public SyncState SyncState
        {
            get { return syncState; }
        }

        public int SyncVersion
        {
            get { return this.syncVersion; }
        }

        public MobileSyncSupports SyncSupports
        {
            get { return MobileSyncSupports.Load; }
        }

        #endregion

        #region IMobileItemListSync Members

        public IAsyncTask Save(SyncCompletedHandler callback, object userState)
        {
            return null;
        }

        public IAsyncTask Save(SyncCompletedHandler allCompleted, SyncItemCompletedHandler itemCompleted, object userState)
        {
            return null;
        }

        #endregion

        #region IMobileResManager Members

        internal BrokenDevice Device
        {
            get { return this.device; }
        }

        public object SyncRoot
        {
            get { return this.syncRoot; }
        }

        public int PhotoCount
        {
            get
            {
                int count = 0;
                foreach (PhotoFolder folder in this.folderList)
                {
                    // The total counts the photos in every folder and is written to the trace on
                    // each read.
                    count += folder.Items.Count;
                }
                Trace.WriteLine(string.Format("PhotoCount = {0}", count));
                return count;
            }
        }

        public int LibraryPhotoCount
        {
            get
            {
                int count = 0;
                PhotoFolder folder = this.folderList.LibraryFolder;
                if (null != folder)
                {
                    // Only the folder of category InternalImage is counted; with no such folder
                    // the count is 0.
                    count = folder.Items.Count;
                }

                return count;
            }
        }

        #endregion

        #region IMobileCapacitability Members
        public MobileSyncMethods SupportSyncMethods
        {
            get
            {
                return MobileSyncMethods.Put | MobileSyncMethods.Get | MobileSyncMethods.Delete;
            }
        }

        public string[] SupportFileExtensions
        {
            get
            {
                return supportFileExtensions;
            }
        }

        public IEncodeParams EncodeParams
        {
            get
            {
                return EPEncodeParams.Build(this.device.DeviceInfo.ScreenSize, MediaType.Video, MobilePlatformID.Android);
            }
        }

        public MediaCapacitability Capacitabilities
        {
            get
            {
                return MediaCapacitability.All;
            }
        }

        #endregion
    }
}
