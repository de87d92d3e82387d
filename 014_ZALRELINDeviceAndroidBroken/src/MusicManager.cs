/*
 * Exposes the audio library of an Android device as a music manager whose loading rides on the
 * device-wide SD card scan. When the manager is not yet Loaded, CheckLoad empties the song and
 * playlist lists and adds audio to the scan types. Load runs OnLoadWork on an AsyncTask, which
 * starts the shared scan if needed, waits for it, and then records the outcome in syncState and
 * syncVersion under a lock. PrepareSave reuses Load for New and Modify, so a save runs against a
 * list that is loaded or being loaded. The artist, album and genre views return null.
 */
using System;
using System.Threading;
using ZALRELIN.Device.Base;
using ZALRELIN.Device.UPnP;
using ZALRELIN.Common;
using ZALRELIN.Device.Android.Broken.Recovery;
using ZALRELIN.Device.Android.Broken.Interop;
using ZALRELIN.Conversion;

namespace ZALRELIN.Device.Android.Broken
{
	class MusicManager : IMusicManager
	{
        /// <summary>
        /// Extensions are lowercase and have no leading dot; SupportFileExtensions hands out this
        /// same array instance.
        /// </summary>
        string[] supportExtensionList = { "aac", "m4a", "mp3", "wma", "m4r", "m4b" };

		BrokenDevice device = null;
        MusicList musicList = null;
        Playlists playlists = null;
		/// <summary>
		/// Incremented at the end of every OnLoadWork pass, whether it succeeded or failed, so a
		/// changed value shows that a load ran.
		/// </summary>
		private int syncVersion;
		/// <summary>
		/// Guards syncState and syncVersion; OnLoadWork holds it across the whole scan wait.
		/// </summary>
		private readonly object syncRoot = new object();
		protected SyncState syncState;

		public MusicManager(BrokenDevice device)
		{
			this.device = device;
            musicList = new MusicList(this);
		    playlists = new Playlists(this);
		}

		public IScanMedia AddScanMedia(ScanMedia media)
        {
            return musicList.Add(media);
        }

		// Properties
		public BrokenDevice Device
		{
			get { return device; }
		}

        public IAsyncTask ClearAll(SyncCompletedHandler completed, object userState)
        {
            //没有地方实现这个同步。
            return null;
        }

		#region IMobilePrepareLoadSync Members

		/// <summary>
		/// Returns null in every case; its only effect is resetting the lists and registering audio
		/// scanning when the state is anything other than Loaded.
		/// </summary>
		public IAsyncTask CheckLoad(PurposeOfPrepareLoad purpose, SyncCompletedHandler completed, object userState)
		{
            //在这个时间检查load状态，如果状态是完成，后续的load都不用做了。
            if (syncState != SyncState.Loaded)
            {
                musicList.ListClear();
                playlists.Clear();
                device.AddScanfileType(RawFileScanType.ScanFile_Audio);
            }
			return null;
		}
		#endregion //IMobilePrepareLoadSync Members

		#region IMobilePrepareSaveSync Members

		public IAsyncTask PrepareSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
		{
			// Example: New or Modify with the state Loaded returns a DummyAsyncTask built with
			// true, so no rescan happens; with the state Unknown it starts a full Load. DeleteAll
			// goes to ClearAll, and any other purpose throws.
			switch (purpose)
			{
				case PurposeOfPrepareSave.New:
				case PurposeOfPrepareSave.Modify:
					{
						if (SyncState == SyncState.Loaded)
						{
							return new DummyAsyncTask(true, completed, userState);
						}
						return Load(completed, userState);
					}
				case PurposeOfPrepareSave.DeleteAll:
					return this.ClearAll(completed, userState);
				default:
					throw new ArgumentOutOfRangeException("Purpose");
			}
		}

		public IAsyncTask CheckSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
		{
			return null;
		}

		#endregion //IMobilePrepareSaveSync Members

		public IPlaylists Playlists
        {
			get { return playlists; }
        }

		public IAudioList Musics
		{
			get { return musicList; }
		}
		
		public IAudioCategoryList Artists
		{
			get { return null; }
		}

		public IAudioCategoryList Albums
		{
			get { return null; }
		}

		public IAudioCategoryList Genres
		{
			get { return null; }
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
            get { return syncVersion; }
        }
		#region IMobileList Members
		public MobileSyncSupports SyncSupports
		{
			get { return (MobileSyncSupports)(MobileSyncSupports.Incremental); }
		}

		public IEncodeParams EncodeParams
		{
			get { return EPEncodeParams.BuildAudioEncodeParams(MobilePlatformID.Android); }
		}

		public MediaCapacitability Capacitabilities
		{
			get { return MediaCapacitability.Edit | MediaCapacitability.Write | MediaCapacitability.Read; }
		}

		/// <summary>
		/// Runs on the AsyncTask's thread, and its return value is the task's success flag.
		/// </summary>
		protected bool OnLoadWork(AsyncTask task, object userState)
		{
			bool succeeded = false;

            lock (syncRoot)
			{
                if (!(this.syncState == SyncState.Loaded))
                {
                    this.syncState = SyncState.InLoad;

                    //启动扫描整个SD卡的任务，主要用来查找视频，音频，图片
                    //如果没启动或者，没完成的话，就去启动
                    if (!device.ScanSDTask.IsStarted)
                        device.ScanSDTask.Start();

                    // Because the lock is held through the wait, a second concurrent load blocks
                    // here until this one finishes, then sees Loaded and skips the scan.
                    device.ScanSDTask.AddWaitTask(task);
                    //并循环，直到扫描任务完成，或者当前任务已经被取消
                    while (!task.IsCancelled && !device.ScanSDTask.IsCompleted && !task.IsCompleted)
                        Thread.Sleep(200);

                    //如果cancel了，就把扫描任务也cancel了，停止没必要的操作
                    if (task.IsCancelled && !device.ScanSDTask.IsCompleted)
                        device.ScanSDTask.Cancel();

                    // The load counts as succeeded only when the scan was not cancelled; otherwise
                    // the state does not become Loaded and a later load starts a new scan.
                    succeeded = !device.ScanSDTask.IsCancelled;
                }
                else
                {
                    // Already loaded: no new scan, but syncVersion is still bumped below.
                    succeeded = true;
                }

				if (succeeded)
					this.syncState = SyncState.Loaded;
				else
					this.syncState = SyncState.Unknown;

				this.syncVersion++;
			}

			return succeeded;
		}
		
        /// <summary>
        /// The task is started before it is returned, so the caller gets a running handle;
        /// cancelling it also cancels the shared scan if that is still running.
        /// </summary>
        public IAsyncTask Load(SyncCompletedHandler callback, object userState)
		{
			AsyncTask task = new AsyncTask(OnLoadWork, null, callback, userState);
			task.Start();
			return task;
		}

		#region ModifyTimeStampedList Members

		public MobileSyncMethods SupportSyncMethods
		{
			get
			{
				return MobileSyncMethods.Load | MobileSyncMethods.NotifyUpdate;
			}
		}
		#endregion //ModifyTimeStampedList Members

		#endregion //IMobileList Members
	}
}
