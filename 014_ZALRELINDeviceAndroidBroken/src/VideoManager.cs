/*
 * Manages the recovered videos of one broken device and the load cycle that fills them. A load
 * starts or joins the device's SD scan task and waits for it under a lock. It then records the
 * outcome in SyncState and bumps SyncVersion. Scan results arrive through AddScanMedia, which
 * places every video in a single folder at the device's scan save path. CheckLoad clears the
 * folders and registers the video scan type unless a load has already reached Part.
 */
using System;
using ZALRELIN.Device;
using ZALRELIN.Device.Multimedia;
using ZALRELIN.Data;
using ZALRELIN.Conversion;
using ZALRELIN.Device.Android.Broken.Interop;
using ZALRELIN.Device.Android.Broken.Recovery;
using ZALRELIN.Collections;

namespace ZALRELIN.Device.Android.Broken
{
    internal class VideoManager : IVideoManager, IMobileResManager
    {
        BrokenDevice device;
        VideoFolderList folderList;
        int syncVersion = 0;
        protected SyncState syncState;
        private object syncRoot = new object();
        /// <summary>
        /// Returned by reference from SupportFileExtensions, so a change made by a caller also
        /// affects this manager.
        /// </summary>
        private string[] supportExtensionList = new string[] { "mp4", "3gp", "3g2", "avi", "wmv", "m4v" };


        public VideoManager(BrokenDevice device)
        {
            this.device = device;
            this.folderList = new VideoFolderList(this);
        }

        public IScanMedia AddScanMedia(ScanMedia media)
        {
            // After the first call, Add returns the existing folder, so all scanned videos share
            // one Normal folder.
            VideoFolder folderMedia = (VideoFolder)folderList.Add(device.ScanSavePath, MediaFolderCategory.Normal);
            return folderMedia.Items.Add(media);
        }

        #region IVideoManager Members

        public virtual IVideoFolderList Folders
        {
            get { return folderList; }
        }

        public virtual int VideoCount
        {
            get
            {
                int count = 0;

                // Sums the videos of every folder and writes the total to the trace output on each
                // read.
                foreach (VideoFolder folder in folderList)
                {
                    count += folder.Items.Count;
                }

                System.Diagnostics.Trace.WriteLine(string.Format("VideoCount = {0}", count));

                return count;
            }
        }

        public BrokenDevice Device { get { return device; } }


        #endregion

        #region IMobileSync Members

        public IAsyncTask ClearAll(SyncCompletedHandler completed, object userState)
        {
            return null;
        }

        public IAsyncTask CheckLoad(PurposeOfPrepareLoad purpose, SyncCompletedHandler completed, object userState)
        {
            // Unless the state is Part, the old folders are dropped and the device is asked to
            // include videos in its scan. Nothing is loaded here, and no task is returned.
            if (syncState != SyncState.Part)
            {
                folderList.ListClear();
                Device.AddScanfileType(RawFileScanType.ScanFile_Video);
            }

            return null;
        }

        public IAsyncTask PrepareSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
        {
            switch (purpose)
            {
                case PurposeOfPrepareSave.Refresh:
                case PurposeOfPrepareSave.Save:

                    // A previous load that reached Part is reused: the dummy task reports success
                    // without scanning again.
                    if (this.SyncState == SyncState.Part)
                    {
                        return new DummyAsyncTask(true, completed, userState);
                    }
                    else
                    {
                        return this.Load(completed, userState);
                    }


                case PurposeOfPrepareSave.Clear:
                    return this.ClearAll(completed, userState);

                default:
                    // Any other purpose throws.
                    throw new ArgumentOutOfRangeException("Purpose");
            }
        }

        public IAsyncTask CheckSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
        {
            return null;
        }

        public IAsyncTask Save(SyncCompletedHandler allCompleted, SyncItemCompletedHandler itemCompleted, object userState)
        {
            throw new NotSupportedException();
        }

        public MobileSyncMethods SupportSyncMethods
        {
            get { return MobileSyncMethods.Snyc | MobileSyncMethods.Async; }
        }

        public IAsyncTask Save(SyncCompletedHandler completed, object userState)
        {
            throw new NotSupportedException();
        }

        public string[] SupportFileExtensions
        {
            get { return supportExtensionList; }
        }

        public SyncState SyncState
        {
            get { return this.syncState; }
        }

        public int SyncVersion
        {
            get { return this.syncVersion; }
        }

        public MobileSyncSupports SyncSupports
        {
            get { return MobileSyncSupports.Read; }
        }

        #endregion

        #region IMobileResManager Members

        public IEncodeParams EncodeParams
        {
            // Rebuilt on every read from the device's screen size.
            get { return EPEncodeParams.Build(device.DeviceInfo.ScreenSize, MediaType.Video, MobilePlatformID.Android); }
        }

        public MediaCapacitability Capacitabilities
        {
            get
            {
                return MediaCapacitability.Add | MediaCapacitability.Delete | MediaCapacitability.Write |
                    MediaCapacitability.WriteThumbnail | MediaCapacitability.WriteToCategory;
            }
        }
        #endregion

        #region Load
        protected bool OnLoadWork(AsyncTask task, object userState)
        {
            bool success = false;

            // The lock is held for the whole wait. A second load blocks until the first ends, then
            // returns true at once if the state reached Part.
            lock (syncRoot)
            {
                if (syncState == SyncState.Part)
                {
                    success = true;
                }
                else
                {
                    syncState = SyncState.Loading;
                    // The device owns a single scan task. It is started only once, and later loads
                    // just register as waiters.
                    if (!device.ScanSDTask.IsStarted)
                    {
                        device.ScanSDTask.Start();
                    }

                    device.ScanSDTask.AddWaitTask(task);
                    // Polls every 200 ms until this task is cancelled, the scan completes or this
                    // task completes, whichever comes first.
                    while (!task.IsCancelled && (!device.ScanSDTask.IsCompleted && !task.IsCompleted))
                    {
                        System.Threading.Thread.Sleep(200);
                    }
                    if (task.IsCancelled)
                    {
                        // Cancelling this load also cancels the shared scan if it is still
                        // running.
                        if (!device.ScanSDTask.IsCompleted)
                        {
                            device.ScanSDTask.Cancel();
                        }
                    }

                    // Success is set only when the scan was not cancelled, so a cancelled scan
                    // leaves the state short of Part and a later load starts a new scan.
                    success = !device.ScanSDTask.IsCancelled;
                }
                if (success)
                {
                    syncState = SyncState.Part;
                }
                else
                {
                    // A failed load is marked Finished, which is not Part, so the next CheckLoad
                    // or PrepareSave starts over.
                    syncState = SyncState.Finished;
                }
                // Increments on every load, including one that returned early because the state
                // was already Part.
                syncVersion++;

            }

            return success;
        }

        public IAsyncTask Load(SyncCompletedHandler callback, object userState)
        {
            // The task is started at once, with OnLoadWork as its work callback.
            AsyncTask task = new AsyncTask(new AsyncTaskWorkCallback(this.OnLoadWork), null, callback, userState);
            task.Start();
            return task;
        }

        #endregion
    }
}
