/*
 * Wraps an iPod/iOS media database as a music manager: counting media per category, loading the
 * song list, saving changed songs, and wiping all songs and visible playlists. The public calls
 * wrap their work in async tasks. Load goes on the read connection; Save and ClearAll go on the
 * write connection with delayed commit. The manager's syncState, syncVersion, syncSupports, song
 * list and category lists are the state these tasks share. LoadAsyncTask rebuilds the song list
 * and the artist, album and genre lists from the database. ClearAllSyncTask empties them and
 * deletes the matching database rows between SuspendSync and PerformSync.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using ZALRELIN.Device;
using ZALRELIN.Conversion;

using STAND = WUL.Localization.Localization;

namespace ZALRELIN.Device.IOS{
    /// <summary>
    /// Base for media managers that remembers which MediaType it serves, so counting can be limited
    /// to the matching database category.
    /// </summary>
    internal class MediaManageBase : IOSLibManageBase, IStatisticsManager
    {
        internal MediaType mediaType;
        public MediaManageBase(PodDevice device, MediaType mediaType): base(device)
        {
            this.mediaType = mediaType;
        }
        #region IStatisticsManager 成员

        /// <summary>
        /// Refreshes the database first so the numbers are current, then asks it for the item count
        /// and total byte size of this manager's category. Each call uses a throwaway Progress
        /// because nothing watches these steps.
        /// </summary>
        public StatItem GetCount(){
            (((IBatchDB)(MediaDB))).Refresh(new Progress());
            Int32 itemCount;
            MediaDB.GetMediaCount(out itemCount, MediaManageBase.GetDBType(mediaType));

            Int64 itemSize;
            MediaDB.GetMediaSize(out itemSize, MediaManageBase.GetDBType(mediaType), new ZALRELIN.Device.IOS.Progress());
            return new ZALRELIN.Device.StatItem(itemCount, itemSize);
        }
        /// <summary>
        /// Maps a MediaType to its database category: Movie to Movie, Music to Music, and any other
        /// value to All. For example, a type with no case here counts every category.
        /// </summary>
        public static MediaDBCategoryType GetDBType(MediaType type){
            switch (type){
                case MediaType.Movie:
                    return MediaDBCategoryType.Movie;
                case MediaType.Music:
                    return MediaDBCategoryType.Music;
                default:
                    return MediaDBCategoryType.All;
            }
        }
        #endregion
        #region IStatisticsManager 成员


        /// <summary>
        /// The asynchronous count and the cached StatItem are not offered by this manager, so both
        /// throw NotSupportedException.
        /// </summary>
        public global::ZALRELIN.Device.IAsyncTask LoadCount(global::ZALRELIN.Device.SyncCompletedHandler callback)
        {
            throw new NotSupportedException();
        }

        public StatItem StatItem
        {
            get { throw new NotSupportedException(); }
        }
        #endregion
    }

	/// <summary>
	/// Music manager for an iOS device. It keeps the loaded song list, three category lists built
	/// during load, the playlists and the sync state that callers poll through SyncState and
	/// SyncVersion.
	/// </summary>
	internal class IOSMusicManager : MediaManageBase, IMusicManager, IMobileResManager, IMobileListSync, IMobileSync, IMobileReadSync, IMobileWriteSync, IPlaylistManager, IMediaCategoryManager, IMediaCapacitability, IMobilePrepareSaveSync{
		private MusicList musicList;
        private MusicCategoryList artists = new MusicCategoryList();
        private MusicCategoryList albums = new MusicCategoryList();
        private MusicCategoryList genres = new MusicCategoryList();
        private Playlists playlists;
        /// <summary>
        /// Methods reported through SupportSyncMethods: saving, updating and loading are allowed.
        /// </summary>
        private MobileSyncMethods mobileSyncMethods = MobileSyncMethods.Save | MobileSyncMethods.Update | MobileSyncMethods.Load;
		internal MediaDBCategoryType category = MediaDBCategoryType.Music;

        private SyncState syncState;
        private int syncVersion;
        /// <summary>
        /// Starts with audio metadata and technical detail. It is replaced by the database's own
        /// SyncSupports when a load or clear-all task completes.
        /// </summary>
        private MobileSyncSupports syncSupports = MobileSyncSupports.AudioMetadata | MobileSyncSupports.AudioTechDetail;
        /// <summary>
        /// Extensions are listed without a leading dot and in lower case.
        /// </summary>
        internal static  String[] supportFileExtensions = { "mp3", "m4a", "m4b", "m4r", "aac", "wav", "aif"};

		public IOSMusicManager(PodDevice device):base(device, MediaType.Music){
			this.musicList = new MusicList(this);
            this.playlists = new Playlists(this);

        }
		/// <summary>
		/// Disposes the base first and then, for a managed dispose only, the media database, which
		/// this manager owns.
		/// </summary>
		protected override void Dispose(bool disposing){
			base.Dispose (disposing);
			if(disposing){
				if (this.MediaDB != null){
					this.MediaDB.Dispose();
				}
			}
		}

        #region PerformSync

        private LoadAsyncTask GetLoadTask(SyncCompletedHandler callback, Object userState)
        {
            return new LoadAsyncTask(this, callback, userState);
        }

        private class LoadAsyncTask : AsyncExecuteTask
        {
            IOSMusicManager musicManager;
            public LoadAsyncTask(IOSMusicManager musicManager, SyncCompletedHandler complete, object userState)
                : base(musicManager, userState, complete)
            {
                this.musicManager = musicManager;
            }

            /// <summary>
            /// Runs the load. It moves syncState to Loading, clears every in-memory list, refreshes
            /// the database, fetches all audio, rebuilds songs and categories, then bumps
            /// syncVersion and sets Load. A user abort at any checkpoint ends the task early with
            /// NoLoad and a final completion. An exception ends it with Failed, but syncVersion and
            /// the Load state are still set.
            /// </summary>
            protected override void OnExecute()
            {
                this.musicManager.syncState = SyncState.Loading;
                IMediaDB mediaDb = this.musicManager.MediaDB;
                // Two steps share the 0–100 range, so each checkpoint percent is scaled into the
                // first half. For example, the 30 checkpoint reports 50 * 30 / 100 = 15 overall.
                StepsProgress pg = new StepsProgress(this, 2);
                try
                {
                    
                    // The lists are emptied before the refresh, so a cancelled or failed load
                    // leaves them empty rather than stale.
                    this.musicManager.musicList.ListClear();
                    this.musicManager.albums.Clear();
                    this.musicManager.artists.Clear();
                    this.musicManager.genres.Clear();
                    // A false refresh is treated like a cancel: progress is finished and the
                    // manager is marked as not loaded.
                    if (!(mediaDb as IBatchDB).Refresh(true, pg))
                    {
                        pg.FinalComplete();
                        this.musicManager.syncState = SyncState.NoLoad;
                        return;
                    }
                    Dictionary<String, String> ars = new Dictionary<String, String>();
                    Dictionary<String, String> albs = new Dictionary<String, String>();
                    Dictionary<String, String> gens = new Dictionary<String, String>();
                    mediaDb.GetSupportCategory();
                    // Each Async call reports progress and returns true when the user has aborted.
                    // In that case the cancelled result has already been stored on the progress.
                    if (IProgressHelper.Async(pg, 10))
                    {
                        pg.FinalComplete();
                        this.musicManager.syncState = SyncState.NoLoad;
                        return;
                    }
                    if (IProgressHelper.Async(pg, 30))
                    {
                        pg.FinalComplete();
                        this.musicManager.syncState = SyncState.NoLoad;
                        return;
                    }
                    Media[] medias = GetAllAudio(mediaDb);
                    if (IProgressHelper.Async(pg, 30))
                    {
                        pg.FinalComplete();
                        this.musicManager.syncState = SyncState.NoLoad;
                        return;
                    }
                    // Only Audio items become songs. Each song is accepted at once so it starts
                    // unchanged and is not picked up by GetChanges on the next Save.
                    foreach (Media media in medias)
                    {
                        if (media.MediaType == MediaDBType.Audio)
                        {
                            Music music = new Music(media);
                            this.musicManager.musicList.ListAdd(music);
                            music.AcceptChanges();
                            this.CheckAddCategory(media.Artist, ars, this.musicManager.artists);
                            this.CheckAddCategory(media.Album, albs, this.musicManager.albums);
                            this.CheckAddCategory(media.Genre, gens, this.musicManager.genres);
                        }
                    }
                    // Success is recorded before the final checkpoint. An abort there still exits
                    // through the NoLoad path.
                    this.syncResult = SyncResult.Successful;
                    if (IProgressHelper.Async(pg, 70))
                    {
                        pg.FinalComplete();
                        this.musicManager.syncState = SyncState.NoLoad;
                        return;
                    }
                }
                catch
                {
                    // Any exception during loading is reduced to a Failed result. The state then
                    // still moves to Load below, so callers must check the result, not only
                    // SyncState.
                    this.syncResult = SyncResult.Failed;
                }
                // The version bump lets observers detect that the lists were rebuilt, even when
                // the item count did not change.
                this.musicManager.syncVersion++;
                this.musicManager.syncState = SyncState.Load;
                this.FireComplete();
            }
            /// <summary>
            /// Concatenates the Music, Audiobook, Podcast and iTunesU categories in that order,
            /// skipping any that return null or nothing. Overlap between categories is not removed
            /// here.
            /// </summary>
            private Media[] GetAllAudio(IMediaDB mediaDB)
            {
                List<Media> medialist = new List<Media>();
                Media[] mu = mediaDB.GetMedias(MediaDBCategoryType.Music);
                if (mu != null && mu.Length > 0)
                {
                    medialist.AddRange(mu);
                }
                Media[] ab = mediaDB.GetMedias(MediaDBCategoryType.Audiobook);
                if (ab != null && ab.Length > 0)
                {
                    medialist.AddRange(ab);
                }
                Media[] pd = mediaDB.GetMedias(MediaDBCategoryType.Podcast);
                if (pd != null && pd.Length > 0)
                {
                    medialist.AddRange(pd);
                }
                Media[] iu = mediaDB.GetMedias(MediaDBCategoryType.iTunesU);
                if (iu != null && iu.Length > 0)
                {
                    medialist.AddRange(iu);
                }
                return medialist.ToArray();
            }

            /// <summary>
            /// Copies the database's current SyncSupports onto the manager before the completion
            /// callbacks run, so callers see the updated flags.
            /// </summary>
            protected override void SyncCompleted(SyncCompletedEventArgs e)
            {
                IMediaDB mediaDB = this.musicManager.MediaDB;
                if (mediaDB != null)
                {
                    this.musicManager.syncSupports = mediaDB.SyncSupports;
                }
                base.SyncCompleted(e);
            }

            /// <summary>
            /// Adds a category once per distinct name, using the dictionary as a seen-set. Null or
            /// empty names are skipped, and matching is by the dictionary's default, case-sensitive
            /// string comparison. Every category gets id 0.
            /// </summary>
            private void CheckAddCategory(String name, Dictionary<String, String> dict, MusicCategoryList list)
            {
                String tmp;
                if (String.IsNullOrEmpty(name) == false && (dict.TryGetValue(name, out tmp) == false))
                {
                    dict.Add(name, name);
                    MusicCategory cateGory = new MusicCategory(0, name);
                    list.Add(cateGory);
                }
            }
        }
        private class SupendSyncAsyncTask : AsyncExecuteTask
        {
            IOSMusicManager musicManager;
            public SupendSyncAsyncTask(IOSMusicManager musicManager, SyncCompletedHandler complete)
                : base(musicManager, null, complete)
            {
                this.musicManager = musicManager;
            }

            protected override void OnExecute()
            {
                // Suspends database syncing without resuming it; PerformSyncAsyncTask is the
                // counterpart that flushes.
                this.musicManager.MediaDB.SuspendSync();
                this.FireComplete();
            }
        }

        private class PerformSyncAsyncTask : AsyncExecuteTask
        {
            IOSMusicManager musicManager;
            public PerformSyncAsyncTask(IOSMusicManager musicManager, SyncCompletedHandler complete)
                : base(musicManager, null, complete)
            {
                this.musicManager = musicManager;
            }

            protected override void OnExecute()
            {
                // Flushes the pending database changes, then completes immediately.
                this.musicManager.MediaDB.PerformSync();
                this.FireComplete();
            }
        }

        #endregion

        #region SaveAsync

        /// <summary>
        /// Removes every audio item and every non-hidden playlist from both the in-memory lists and
        /// the database. It runs between SuspendSync and a PerformSync that is done in a finally
        /// block, so the flush happens even if a deletion throws.
        /// </summary>
        private class ClearAllSyncTask : AsyncExecuteTask
        {
            IOSMusicManager musicManager;
            PodDevice device;
            /// <summary>
            /// Holds the first audio item deleted. Only that deletion gets this task as its
            /// progress. Once set, it also tells OnExecute not to fire completion itself.
            /// </summary>
            Media workMedia = null;
            public ClearAllSyncTask(IOSMusicManager musicManager, SyncCompletedHandler callback, Object userState)
                : base(musicManager, userState, callback)
            {
                if (musicManager == null)
                {
                    throw new ArgumentNullException("musicManager");
                }
                this.musicManager = musicManager;
                device = musicManager.device;
                if (musicManager == null)
                {
                    throw new ArgumentException("musicManager`s Device is Null");
                }
            }
            protected override void OnExecute()
            {
                this.musicManager.syncState = SyncState.ClearAll;

                this.musicManager.musicList.ListClear();
                this.musicManager.albums.Clear();
                this.musicManager.artists.Clear();
                this.musicManager.genres.Clear();
                // In-memory lists are cleared before any database work, so they are empty even if
                // the deletes fail.
                this.musicManager.playlists.Clear();

                IMediaDB mediaLib = this.musicManager.MediaDB;
                try
                {
                    mediaLib.SuspendSync();
                    foreach (IPlayListInfo item in mediaLib.GetPlaylists())
                    {
                        // Hidden playlists are kept; only visible ones are deleted.
                        if (item.Hidden == false)
                        {
                            mediaLib.DeletePlaylist(item.Id, Progress.Empty);
                        }
                    }
                    Media[] medias = mediaLib.GetMedias(MediaDBCategoryType.All);
                    if (medias != null && medias.Length > 0)
                    {
                        // Progress step per item. For example, with 4 items the offset is 25 and
                        // the loop reports 0, 25, 50 and 75; the last value reached is below 100.
                        double pOffset = 100 / (double)medias.Length;
                        for (int i = 0; i < medias.Length; i++)
                        {
                            // Non-audio items are skipped but still count towards the progress
                            // percentage.
                            if (medias[i].MediaType == MediaDBType.Audio)
                            {
                                if (this.workMedia == null)
                                {
                                    this.workMedia = medias[i];
                                    mediaLib.DeleteMedia(medias[i].Id, this);
                                }
                                else
                                {
                                    mediaLib.DeleteMedia(medias[i].Id, Progress.Empty);
                                }
                            }
                            Int32 percent = (Int32)(i * pOffset);
                            if (percent <= 100)
                            {
                                OnProgress(percent);
                            }
                        }
                    }
                }
                finally
                {
                    mediaLib.PerformSync();
                }
                // When no audio item was deleted, nothing else is tied to this task, so it
                // completes here. Otherwise completion is left to the deletion that was given this
                // task as its progress.
                if (this.workMedia == null)
                {
                    FireComplete();
                }
            }

            /// <summary>
            /// On success the lists' pending changes are accepted so they count as clean and the
            /// state returns to Load. Any other result marks the manager Failed.
            /// </summary>
            protected override void OnComplete(EventArgs e)
            {
                if (this.syncResult == SyncResult.Successful)
                {
                    this.musicManager.syncState = SyncState.Load;
                    this.musicManager.musicList.AcceptChanges();
                    this.musicManager.playlists.AcceptChanges();
                }
                else
                {
                    this.musicManager.syncState = SyncState.Failed;
                }
                base.OnComplete(e);
            }

            protected override void SyncCompleted(SyncCompletedEventArgs e)
            {
                IMediaDB mediaDB = this.musicManager.MediaDB;
                if (mediaDB != null)
                {
                    this.musicManager.syncSupports = mediaDB.SyncSupports;
                }
                base.SyncCompleted(e);
            }

        }
        #endregion 
		#region IMusicManager 成员
		public MusicList Musics{
			get{ return this.musicList;}
		}

        IAudioList IMusicManager.Musics
        {
            get { return this.musicList; }
        }

        #region IMusicManager 成员

        /// <summary>
        /// Sets Loading before queueing, so a SyncState read straight after this call already
        /// reflects the pending load. The task is then added to the read connection and started.
        /// </summary>
        public IAsyncTask Load(SyncCompletedHandler callback, Object userState)
        {
            syncState = SyncState.Loading;

            LoadAsyncTask task = GetLoadTask(callback, userState);
            ReadConn.Add(task);
            task.Start();
            return task;
        }

        public IAsyncTask Save(SyncCompletedHandler callback, Object userState)
        {
            return Save(callback, null, userState);
        }

        /// <summary>
        /// Builds one combined task from the saves of all changed songs and queues it on the write
        /// connection with delayed commit. With no changes the combined task is empty.
        /// </summary>
        public IAsyncTask Save(SyncCompletedHandler allCompleted, SyncItemCompletedHandler itemCompleted, Object userState)
        {
            AsyncTask task = GetSaveTask(allCompleted, itemCompleted, userState);
            WriteConn.AddTaskDelayCommit(task);
            return task;
        }

        /// <summary>
        /// Asks each changed song for its own save task, passing the per-item callback and user
        /// state to each of them.
        /// </summary>
        private AsyncTask GetSaveTask(SyncCompletedHandler allCompleted, SyncItemCompletedHandler itemCompleted, Object userState)
        {
            MultiAsyncTask task = new MultiAsyncTask(allCompleted, userState);
            foreach (Music music in this.musicList.GetChanges())
            {
                task.Add(music.GetSaveTask(itemCompleted, userState));
            }
            return task;
        }


        /// <summary>
        /// When already loaded, only the clear task is queued. Otherwise a load is chained before
        /// the clear in one combined task, so the lists reflect the device first. The inner tasks
        /// get no callbacks, so only the combined callback is invoked.
        /// </summary>
        public IAsyncTask ClearAll(SyncCompletedHandler callback, Object userState)
        {
            if (this.syncState == SyncState.Load)
            {
                AsyncTask task = this.GetClearAllTask(callback, userState);
                WriteConn.AddTaskDelayCommit(task);
                return task;
            }
            MultiAsyncTask loadClearTask = new MultiAsyncTask(callback, userState);
            loadClearTask.Add(GetLoadTask(null, null));
            loadClearTask.Add(GetClearAllTask(null, null));
            WriteConn.AddTaskDelayCommit(loadClearTask);
            return loadClearTask;
        }

        public AsyncTask GetClearAllTask(SyncCompletedHandler callback, Object userState)
        {
            ClearAllSyncTask task = new ClearAllSyncTask(this, callback, userState);
            return task;
        }
        #endregion

        #region IMobileSync 成员

        public MobileSyncMethods SupportSyncMethods
        {
            get { return this.mobileSyncMethods; }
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
            get { return this.syncSupports; }
        }

        public string[] SupportFileExtensions
        {
            get { return supportFileExtensions; }
        }

        public IEncodeParams EncodeParams
        {
            // Builds a new encode-parameter object on every read.
            get { return EPEncodeParams.BuildAudioEncodeParams(MobilePlatformID.Symbian); }
        }

        #endregion

        #endregion
        #region IMobileResManager 成员

        public MediaCapacitability Capacitabilities
        {
            get
            {
                return MediaCapacitability.Artist |
                    MediaCapacitability.Album |
                    MediaCapacitability.Genre;
            }
        }

        #endregion
        #region IMediaCategoryManager 成员

        public MusicCategoryList Artists
        {
            get { return this.artists; }
        }

        IAudioCategoryList IMediaCategoryManager.Artists
        {
            get { return this.artists; }
        }

        public MusicCategoryList Albums
        {
            get { return this.albums; }
        }

        IAudioCategoryList IMediaCategoryManager.Albums
        {
            get { return this.albums; }
        }

        public MusicCategoryList Genres
        {
            get { return this.genres; }
        }

        IAudioCategoryList IMediaCategoryManager.Genres
        {
            get { return this.genres; }
        }

        #endregion
        #region IPlaylistManager 成员

        public Playlists Playlists
        {
            get { return this.playlists; }
        }

        IPlaylists IPlaylistManager.Playlists
        {
            get { return this.playlists; }
        }

        #endregion

        #region IMediaDBCategoryManager 成员

        public MediaDBCategoryType MediaDBCategory
        {
            get
            {
                return category;
            }
            set
            {
                category = value;
            }
        }

        #endregion

        #region Event

        /// <summary>
        /// Subscriptions are passed straight through to the song list's internal commit event; the
        /// manager stores no handlers itself.
        /// </summary>
        public event DataItemCommitEventHandler ItemCommited
        {
            add { ((DataItemListInternal)musicList).ItemCommited += value; }
            remove { ((DataItemListInternal)musicList).ItemCommited -= value; }
        }
        #endregion

        #region IMobilePrepareSaveSync 成员

        /// <summary>
        /// Prepares the manager before a write. Save or Update needs loaded lists: if they are
        /// already loaded, an immediately finished dummy task is returned, otherwise a load is
        /// started. ClearAll delegates to ClearAll. Any other purpose throws.
        /// </summary>
        public IAsyncTask PrepareSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
        {
            switch (purpose)
            {
                case PurposeOfPrepareSave.Save:
                case PurposeOfPrepareSave.Update:
                    if (this.SyncState == SyncState.Load)
                    {
                        return new DummyAsyncTask(true, completed, userState);
                    }
                    return this.Load(completed, userState);
                case PurposeOfPrepareSave.ClearAll:
                    return this.ClearAll(completed, userState);
                default:
                    throw new ArgumentOutOfRangeException("Purpose");
            }
        }

        /// <summary>
        /// Returns no task for every purpose.
        /// </summary>
        public IAsyncTask CheckSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
        {
            return null;
        }

        #endregion
    }

}
