/*
 * Exposes an iOS device's media library to the rest of the program. The manager maps categories,
 * file extensions and encode parameters, and runs device work as tasks on the device's media read
 * or write connection. Load refreshes the device database and rebuilds the in-memory media list
 * plus artist, album and genre lists, while keeping items marked as added or removed locally.
 * ClearAll, Save, PrepareSave and LoadCount queue further tasks, and these share the manager's
 * syncState, statItem and lists. PlayableMediaList holds the loaded media, finds items by id or
 * path, and asks the database for an id when media is added.
 */
namespace ZALRELIN.Device.IOS
{
    #region Using Directives
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Drawing;

    using ZALRELIN.Common;
    using ZALRELIN.Base;
    using ZALRELIN.Device;
    using ZALRELIN.Device.IOS.COM;
    using ZALRELIN.Conversion;
    #endregion

    /// <summary>
    /// Serves several device interfaces over one PodDevice. The device passed to the base supplies
    /// the screen size, the read and write connections and the drive paths used below.
    /// </summary>
    internal class IOSMediaManager : IOSLibManageBase, IPlaylistManager, IMediaCategoryManager, IMediaCapacitability, IMobileTransaction, IStatisticsManager, IMobilePrepareSaveSync
    {
        /// <summary>
        /// Returned for the Podcast and iTunesU categories and by SupportFileExtensions. Music and
        /// video categories use the IOSMusicManager and IOSMovieManager lists instead.
        /// </summary>
        internal static string[] supportFileExtensions = { "mp4", "3gp", "m4v", "mov", "m4p", "mp3", "m4a", "aac", "wav", "aif", "m4r", "m4b" };

        public IOSMediaManager(PodDevice device)
            : base(device)
        {
            // Both lists keep a back reference to this manager. PlayableMediaList uses it to reach
            // MediaDB when it adds media.
            this.medias = new PlayableMediaList(this);
            this.playlists = new Playlists(this);
        }

        protected override void Dispose(bool disposing)
        {
            // The base dispose runs first. The media database is then disposed only when disposing
            // is true.
            base.Dispose(disposing);

            if (disposing)
                if (this.MediaDB != null)
                    this.MediaDB.Dispose();
            
        }

        /// <summary>
        /// Audiobook shares the music list, and every video category shares the movie list. An
        /// unhandled category gets an empty array rather than null, so callers can loop over the
        /// result without a check.
        /// </summary>
        public string[] GetSupportFileExtensions(MediaCategoryType category)
        {
            switch (category)
            {
                case MediaCategoryType.Music:
                    return IOSMusicManager.supportFileExtensions;
                case MediaCategoryType.Movie:
                case MediaCategoryType.MusicVideo:
                case MediaCategoryType.TVShow:
                case MediaCategoryType.HomeVideos:
                    return IOSMovieManager.supportFileExtensions;
                case MediaCategoryType.Podcast:
                case MediaCategoryType.iTunesU:
                    return supportFileExtensions;
                case MediaCategoryType.Audiobook:
                    return IOSMusicManager.supportFileExtensions;
                default:
                    return new string[] { };
            }
        }

        /// <summary>
        /// Chooses audio or video encoding for the target category, starting from Video. For
        /// Podcast or iTunesU the source decides: an Audio source gives Audio, and any other source
        /// stays Video. Categories not listed keep the Video default. The device's screen size is
        /// passed along with the chosen type.
        /// </summary>
        public IEncodeParams GetEncodeParams(MediaType sourceMediaType, MediaCategoryType toCategory)
        {
            MediaType mediaType = MediaType.Video;
            switch (toCategory)
            {
                case MediaCategoryType.Music:
                case MediaCategoryType.Audiobook:
                    mediaType = MediaType.Audio;
                    break;
                case MediaCategoryType.Movie:
                case MediaCategoryType.MusicVideo:
                case MediaCategoryType.TVShow:
                case MediaCategoryType.HomeVideos:
                    mediaType = MediaType.Video;
                    break;
                case MediaCategoryType.Podcast:
                case MediaCategoryType.iTunesU:
                    if (sourceMediaType == MediaType.Audio)
                        mediaType = MediaType.Audio;
                    break;
            }

            return EPEncodeParams.Build(device.DeviceInfo.ScreenSize, mediaType, MobilePlatformID.IOS);
        }

        public IEncodeParams EncodeParams
        {
            get
            {
                // Gives the same parameters GetEncodeParams returns for any video category.
                return EPEncodeParams.Build(device.DeviceInfo.ScreenSize, MediaType.Video, MobilePlatformID.IOS);
            }
        }

        public MediaCapacitability Capacitabilities
        {
            // Flags are combined with bitwise or: music, movie and podcast together.
            get { return MediaCapacitability.Music | MediaCapacitability.Movie | MediaCapacitability.Podcast; }
        }

        public string[] SupportFileExtensions
        {
            get { return supportFileExtensions; }
        }

        /// <summary>
        /// Runs the database SuspendSync on the task and then reports completion. It passes null as
        /// user state.
        /// </summary>
        private class SupendSyncAsyncTask : AsyncExecuteTask
        {
            IOSMediaManager mediaManager;

            public SupendSyncAsyncTask(IOSMediaManager mediaManager, SyncCompletedHandler complete)
                : base(mediaManager, null, complete)
            {
                this.mediaManager = mediaManager;
            }

            protected override void OnExecute()
            {
                this.mediaManager.MediaDB.SuspendSync();
                this.FireComplete();
            }

        }

        /// <summary>
        /// Counterpart of the suspend task. It runs PerformSync and then fires completion with the
        /// caller's user state.
        /// </summary>
        private class PerformSyncAsyncTask : AsyncExecuteTask
        {
            IOSMediaManager mediaManager;

            public PerformSyncAsyncTask(IOSMediaManager mediaManager, SyncCompletedHandler complete, object userState)
                : base(mediaManager, userState, complete)
            {
                this.mediaManager = mediaManager;
            }

            protected override void OnExecute()
            {
                this.mediaManager.MediaDB.PerformSync();
                this.FireComplete();
            }

        }

        /// <summary>
        /// Rebuilds the device's media database from the files found under the iPod_Control\Music
        /// folder of the first mounted drive, and reports progress while adding each parsed file.
        /// </summary>
        private class RepairTask : AsyncExecuteTask
        {
            IOSMediaManager mediaManger;
            public RepairTask(IOSMediaManager manger, SyncCompletedHandler complete, object userState)
                : base(manger, userState, complete)
            {
                this.mediaManger = manger;
            }

            protected override void OnExecute()
            {
                PodDevice podDevice = mediaManger.device;
                IMediaDB db = mediaManger.MediaDB;
                // With no mounted drive, nothing is scanned. FireComplete below still runs on
                // every branch, so the caller always gets completion.
                if (podDevice.Connection.DeviceInfo.DeviceNode.MountDrives.Length > 0)
                {
                    string driveName = podDevice.Connection.DeviceInfo.DeviceNode.MountDrives[0].RootDirectory.Name;
                    string mediadir = Path.Combine(driveName, "iPod_Control\\Music");
                    // GetMediaFiles returns null when the folder is missing or the search throws.
                    // The length test also skips a folder with no matching files.
                    string[] mediapaths = this.GetMediaFiles(mediadir);
                    if (mediapaths != null && mediapaths.Length > 0)
                    {
                        iTunesCDB outCDB;
                        // outCDB is used only when the helper reports success. Each parsed file is
                        // then added to it with the file's own category.
                        bool success = iTunesCDBHelper.RepairediTunesCDBFile(1, podDevice.BaseDevice.ProductType, string.Empty, podDevice.BaseDevice.UDID, out outCDB);
                        if (success)
                        {
                            // The factor is the file count divided by 100, and each report sends
                            // (int)(currentProgress * factor). For example, 250 files give a
                            // factor of 2.5, so a report with currentProgress 1 sends 2.
                            double progressFactor = mediapaths.Length / 100.0;
                            int currentProgress = 1;
                            // Ids start from GetPid and grow by one per file, including files that
                            // failed to parse, so no two files in one run get the same id.
                            long mediaId = NanoCommonMethods.GetPid();
                            // One list is shared across all files and handed to the parser for
                            // each of them.
                            List<string> locationlist = new List<string>();

                            foreach (string mediapath in mediapaths)
                            {
                                // A null result means the file could not be opened or parsed. That
                                // file is skipped, but progress is still reported and the id still
                                // advances.
                                iPodMedia iPodMeida = this.GetiPodMeida(mediaId, mediapath, driveName, locationlist);
                                if (iPodMeida != null)
                                    iTunesCDBHelper.AddMedia(outCDB, iPodMeida,iPodMeida.Category);
                                base.OnProgress((int)(currentProgress * progressFactor));
                                mediaId++;
                            }
                        }
                    }
                }
                this.FireComplete();
            }

            /// <summary>
            /// Opens the file read-only and lets the parser fill a new iPodMedia, with All as the
            /// category filter. The artwork bitmap it returns is not used. Any exception is logged
            /// and gives null.
            /// </summary>
            private iPodMedia GetiPodMeida(long mediaId, string mediapath, string driveName, List<string> locationlist)
            {
                try
                {
                    string mediaFileName = Path.GetFileName(mediapath);
                    Bitmap artworkimage;
                    iPodMedia iPodMeida = new iPodMedia();
                    iPodMeida.Id = mediaId;
                    // The using block closes the stream even when the parser throws.
                    using (FileStream fs = new FileStream(mediapath, FileMode.Open, FileAccess.Read))
                    {
                        iPodMediaDataManger.ParseMediaStream(iPodMeida, mediaFileName, fs, MediaDBCategoryType.All, driveName, locationlist, out artworkimage);
                        fs.Close();
                    }
                    return iPodMeida;
                }
                catch (Exception e)
                {
                    Loger.WriteLine("GetiPodMeida failed: ", e);
                }
                return null;
            
            }

            /// <summary>
            /// Runs one recursive search per pattern over every subfolder. Returns null when the
            /// folder does not exist or an exception is logged, and an empty array when nothing
            /// matches.
            /// </summary>
            private string[] GetMediaFiles(string mediadir)
            {
                try
                {
                    if (Directory.Exists(mediadir))
                    {
                        List<string> mediafiles = new List<string>();

                        // This pattern list differs from supportFileExtensions. For example, 3gp,
                        // m4p and aac files are not picked up by the scan.
                        string[] searchPatterns = new string[] { "*.mp4", "*.m4v", "*.mp3", "*.m4a", "*.m4b", "*.wav", "*.m4r", "*.mov", "*.aif" };
                        foreach (string searchPattern in searchPatterns)
                        {
                            string[] files = Directory.GetFiles(mediadir, searchPattern, SearchOption.AllDirectories);
                            if (files != null && files.Length > 0)
                            {
                                mediafiles.AddRange(files);
                            }
                        }
                        return mediafiles.ToArray();
                    }
                }
                catch (Exception e)
                {
                    Loger.WriteLine("GetMediaFiles failed: ", e);
                }
                return null;
            }
        }

        /// <summary>
        /// Reloads the in-memory library from the device database. Items the user has marked as
        /// added or removed, but not yet saved, are kept in their local form.
        /// </summary>
        private class LoadAsyncTask : AsyncExecuteTask
        {
            IOSMediaManager mediaManager;

            public LoadAsyncTask(IOSMediaManager mediaManager,
                SyncCompletedHandler complete, object userState)
                : base(mediaManager, userState, complete)
            {
                this.mediaManager = mediaManager;
            }

            protected override void OnExecute()
            {
                IMediaDB mediaDB = mediaManager.MediaDB;

                // Success is assumed at the start and overwritten on each failure path.
                base.SyncResult = SyncResult.Succeeded;
                // If the database already has operations pending, the reload is refused. The state
                // goes back to Initialized and the task reports failure without touching any list.
                if (mediaDB.HasOperation)
                {
                    mediaManager.syncState = SyncState.Initialized;

                    base.SyncResult = SyncResult.Failed;
                    FireComplete();
                    return;
                }

                // Progress goes through a StepsProgress built with a count of 2. It also carries
                // the error text if the refresh fails.
                StepsProgress progress = new StepsProgress(this, 2);
                // When Refresh returns false, the load is marked failed and the progress error
                // text is copied for the caller.
                if (((IBatchDB)mediaDB).Refresh(true, progress) == false)
                {
                    mediaManager.syncState = SyncState.LoadFailed;

                    errorText = progress.ErrorText;
                    base.SyncResult = SyncResult.Failed;
                    FireComplete();
                    return;
                }

                try
                {
                    // The whole rebuild holds the media list's SyncRoot. Other code that locks it
                    // sees either the old content or the finished new content.
                    lock (mediaManager.medias.SyncRoot)
                    {
                        Dictionary<long, PlayableMedia> addItems = new Dictionary<long, PlayableMedia>();
                        Dictionary<long, PlayableMedia> removeItems = new Dictionary<long, PlayableMedia>();

                        // Collects pending local changes before the list is cleared. An item
                        // flagged both Added and Removed lands in both dictionaries. A repeated id
                        // under one flag makes Dictionary.Add throw, and the catch below turns
                        // that into LoadFailed.
                        for (int i = mediaManager.medias.Count - 1; i >= 0; i--)
                        {
                            PlayableMedia item = (PlayableMedia)mediaManager.medias[i];
                            if ((item.Attributes & DataItemAttributes.Added) == DataItemAttributes.Added)
                                addItems.Add(item.Id, item);
                            if ((item.Attributes & DataItemAttributes.Removed) == DataItemAttributes.Removed)
                                removeItems.Add(item.Id, item);
                        }

                        // The category lists are rebuilt from scratch, so names that belonged only
                        // to dropped media disappear.
                        mediaManager.medias.ListClear();
                        mediaManager.albums.Clear();
                        mediaManager.artists.Clear();
                        mediaManager.genres.Clear();

                        // These dictionaries remove duplicate names only within this load.
                        // CheckAddCategory adds each non-empty name to its list once.
                        Dictionary<string, string> artistDict = new Dictionary<string, string>();
                        Dictionary<string, string> albumDict = new Dictionary<string, string>();
                        Dictionary<string, string> genreDict = new Dictionary<string, string>();

                        MediaDBCategoryType category = mediaDB.GetSupportCategory();
                        Media[] medias = mediaDB.GetMedias(category);
                        // When IProgressHelper.Async returns true here, the load stops with state
                        // Uninitialized and the lists already cleared. The finally block still
                        // ends the read.
                        if (IProgressHelper.Async(progress, 10))
                        {
                            progress.FinalComplete();
                            mediaManager.syncState = SyncState.Uninitialized;
                            return;
                        }

                        // Database rows whose id matches a pending local item are skipped, because
                        // the local copy is put back below. AcceptChanges right after Add clears
                        // the change flags, so freshly loaded items do not show up in GetChanges
                        // for Save.
                        foreach (Media media in medias)
                        {
                            if (!removeItems.ContainsKey(media.Id) && !addItems.ContainsKey(media.Id))
                            {
                                PlayableMedia playableMedia = new PlayableMedia(media);
                                mediaManager.medias.Add(playableMedia);
                                playableMedia.AcceptChanges();

                                this.CheckAddCategory(media.Artist, artistDict, mediaManager.artists);
                                this.CheckAddCategory(media.Album, albumDict, mediaManager.albums);
                                this.CheckAddCategory(media.Genre, genreDict, mediaManager.genres);
                            }
                        }
                        // Same check at 60. At this point the database items are loaded, but the
                        // pending local items are not yet back in the list.
                        if (IProgressHelper.Async(progress, 60))
                        {
                            progress.FinalComplete();
                            mediaManager.syncState = SyncState.Uninitialized;
                            return;
                        }

                        // Pending additions return to the list through ListAdd unless their
                        // ItemState is Removed. Their names feed the same category dictionaries,
                        // so no duplicates appear.
                        foreach (KeyValuePair<long, PlayableMedia> item in addItems)
                            if (item.Value.ItemState != DataItemState.Removed)
                            {
                                mediaManager.medias.ListAdd(item.Value);

                                this.CheckAddCategory(item.Value.Artist, artistDict, mediaManager.artists);
                                this.CheckAddCategory(item.Value.Album, albumDict, mediaManager.albums);
                                this.CheckAddCategory(item.Value.Genre, genreDict, mediaManager.genres);
                            }

                        // Items flagged Removed go back into the list the same way, again only
                        // when their ItemState is not Removed.
                        foreach (KeyValuePair<long, PlayableMedia> item in removeItems)
                            if (item.Value.ItemState != DataItemState.Removed)
                            {
                                mediaManager.medias.ListAdd(item.Value);

                                this.CheckAddCategory(item.Value.Artist, artistDict, mediaManager.artists);
                                this.CheckAddCategory(item.Value.Album, albumDict, mediaManager.albums);
                                this.CheckAddCategory(item.Value.Genre, genreDict, mediaManager.genres);
                            }
                    }
                }
                catch (Exception e)
                {
                    // Any exception during the rebuild logs its message, fails the task and sets
                    // LoadFailed. The finally block still runs after this return.
                    Loger.WriteLine(string.Format("MediaManager Load Exceptiong: {0}", e.Message), LogLevel.Error);
                    syncResult = SyncResult.Failed;
                    mediaManager.syncState = SyncState.LoadFailed;

                    this.FireComplete();
                    return;
                }
                finally
                {
                    // EndRead runs on every exit from the try block, including the early returns
                    // and the catch. It does not run on the two failure returns above the try.
                    if (mediaDB != null)
                        mediaDB.EndRead();
                }

                // Reached only after a full rebuild.
                mediaManager.syncState = SyncState.Initialized;
                FireComplete();
            }

            /// <summary>
            /// Adds name to the list as a MusicCategory with id 0 the first time it is seen in this
            /// load. Null or empty names and repeats are ignored. For example, Artist values A, A
            /// and an empty string give one category, A.
            /// </summary>
            private void CheckAddCategory(string name, Dictionary<string, string> dict, MusicCategoryList list)
            {
                string existing;
                if (!String.IsNullOrEmpty(name) && !dict.TryGetValue(name, out existing))
                {
                    dict.Add(name, name);
                    MusicCategory musicCategory = new MusicCategory(0, name);
                    list.Add(musicCategory);
                }
            }

            /// <summary>
            /// Bumps the media list version whenever OnComplete runs, on success or failure, before
            /// the base raises completion. SyncVersion reads this counter.
            /// </summary>
            protected override void OnComplete(EventArgs e)
            {
                ((DataItemListInternal)mediaManager.medias).IncVersion();

                base.OnComplete(e);
            }
        }

        /// <summary>
        /// Empties the local lists, then deletes the device's visible playlists and all media in
        /// the database's supported categories.
        /// </summary>
        private class ClearAllSyncTask : AsyncExecuteTask
        {
            IOSMediaManager mediaManager;
            PodDevice device;

            public ClearAllSyncTask(IOSMediaManager mediaManager,
                SyncCompletedHandler callback, object userState)
                : base(mediaManager, userState, callback)
            {
                // A null manager throws before any field is set.
                if (mediaManager == null)
                    throw new ArgumentNullException("musicManager");

                this.mediaManager = mediaManager;
                this.device = mediaManager.device;
                if (mediaManager == null)
                    throw new ArgumentException("musicManager`s Device is Null");
            }

            protected override void OnExecute()
            {
                // The state stays ClearAll while this runs. OnComplete then replaces it with
                // Initialized or LoadFailed.
                mediaManager.syncState = SyncState.ClearAll;

                // The local lists are emptied before the database work, so they stay empty even if
                // a delete later throws.
                mediaManager.medias.ListClear();
                mediaManager.albums.Clear();
                mediaManager.artists.Clear();
                mediaManager.genres.Clear();
                mediaManager.playlists.Clear();

                IMediaDB mediaDB = mediaManager.MediaDB;
                try
                {
                    // PerformSync in the finally block pairs with this SuspendSync and runs even
                    // when a delete throws.
                    mediaDB.SuspendSync();

                    // Hidden playlists are kept. Each visible one is deleted with Progress.Empty,
                    // so it reports nothing.
                    foreach (IPlayListInfo playlistInfo in mediaDB.GetPlaylists())
                        if (!playlistInfo.Hidden)
                            mediaDB.DeletePlaylist(playlistInfo.Id, Progress.Empty);

                    // The task itself is passed as the progress argument for clearing the
                    // supported categories.
                    mediaDB.Clear(mediaDB.GetSupportCategory(), this);
                }
                finally
                {
                    mediaDB.PerformSync();
                }
            }

            protected override void OnComplete(EventArgs e)
            {
                // On success, AcceptChanges on both lists clears change tracking, so the emptied
                // lists become the new baseline for the next Save.
                if (syncResult == SyncResult.Succeeded)
                {
                    mediaManager.syncState = SyncState.Initialized;
                    mediaManager.medias.AcceptChanges();
                    mediaManager.playlists.AcceptChanges();
                }
                else
                {
                    mediaManager.syncState = SyncState.LoadFailed;
                }
                base.OnComplete(e);
            }
        }

        /// <summary>
        /// Sums the media count and size over every entry in Categories and stores the totals in
        /// statItem, which StatItem then returns.
        /// </summary>
        private class CountGetAsyncTask : AsyncExecuteTask
        {
            IOSMediaManager mediaManager;

            public CountGetAsyncTask(IOSMediaManager mediaManager, SyncCompletedHandler complete)
                : base(mediaManager, null, complete)
            {
                this.mediaManager = mediaManager;
            }

            protected override void OnExecute()
            {
                int count = 0;
                long size = 0;
                IMediaDB db = mediaManager.MediaDB;
                ((IBatchDB)db).Refresh(new Progress());
                foreach (MediaCategory category in mediaManager.Categories)
                {
                    int aCount;
                    // Each category is translated with CategoryToDBCategory before the query. For
                    // example, TVShow queries TVShow and HomeVideos queries Movie.
                    db.GetMediaCount(out aCount, IOSMediaManager.CategoryToDBCategory(category.CategoryType));
                    long aSize;
                    db.GetMediaSize(out aSize, IOSMediaManager.CategoryToDBCategory(category.CategoryType), new Progress());
                    count += aCount;
                    size += aSize;
                }
                // A new StatItem replaces the old one. Code still holding the previous object
                // keeps the old numbers.
                mediaManager.statItem = new StatItem(count, size);
                FireComplete();
            }
        }


        /// <summary>
        /// Only list sync and clear-all are reported through SupportSyncMethods.
        /// </summary>
        private const MobileSyncMethods mobileSyncMethods = MobileSyncMethods.List | MobileSyncMethods.ClearAll;

        #region Category Manager
        private MediaCategoryList categories;

        /// <summary>
        /// Maps a library category to a database category. Movie, Video and HomeVideos all become
        /// Movie, so the mapping cannot be reversed for them. Any unlisted value falls back to
        /// Music.
        /// </summary>
        public static MediaDBCategoryType CategoryToDBCategory(MediaCategoryType category)
        {
            switch (category)
            {
                case MediaCategoryType.Music:
                    return MediaDBCategoryType.Music;
                case MediaCategoryType.Movie:
                case MediaCategoryType.Video:
                    return MediaDBCategoryType.Movie;
                case MediaCategoryType.Podcast:
                    return MediaDBCategoryType.Podcast;
                case MediaCategoryType.iTunesU:
                    return MediaDBCategoryType.iTunesU;
                case MediaCategoryType.Audiobook:
                    return MediaDBCategoryType.Audiobook;
                case MediaCategoryType.MusicVideo:
                    return MediaDBCategoryType.MusicVideo;
                case MediaCategoryType.TVShow:
                    return MediaDBCategoryType.TVShow;
                case MediaCategoryType.HomeVideos:
                    return MediaDBCategoryType.Movie;
                default:
                    return MediaDBCategoryType.Music;
            }
        }

        /// <summary>
        /// Reverse mapping. HomeVideos maps to HomeVideos here, although CategoryToDBCategory never
        /// produces that database value. Unlisted values become Music.
        /// </summary>
        public static MediaCategoryType DBCategoryToCategory(MediaDBCategoryType category)
        {
            switch (category)
            {
                case MediaDBCategoryType.Music:
                    return MediaCategoryType.Music;
                case MediaDBCategoryType.Movie:
                    return MediaCategoryType.Movie;
                case MediaDBCategoryType.Podcast:
                    return MediaCategoryType.Podcast;
                case MediaDBCategoryType.Audiobook:
                    return MediaCategoryType.Audiobook;
                case MediaDBCategoryType.iTunesU:
                    return MediaCategoryType.iTunesU;
                case MediaDBCategoryType.MusicVideo:
                    return MediaCategoryType.MusicVideo;
                case MediaDBCategoryType.TVShow:
                    return MediaCategoryType.TVShow;
                case MediaDBCategoryType.HomeVideos:
                    return MediaCategoryType.HomeVideos;
                default:
                    return MediaCategoryType.Music;
            }
        }
        #endregion

        /// <summary>
        /// Any database type not listed becomes Unknown.
        /// </summary>
        public static MediaType DBMediaTypeToMediaType(MediaDBType mediatype)
        {
            switch (mediatype)
            {
                case MediaDBType.Audio:
                    return MediaType.Audio;
                case MediaDBType.Photo:
                    return MediaType.Photo;
                case MediaDBType.Video:
                    return MediaType.Video;
                default:
                    return MediaType.Unknown;
            }
        }

        #region IMediaCategoryManager 成员
        /// <summary>
        /// Created on first access and kept in categories after that.
        /// </summary>
        internal MediaCategoryList Categories
        {
            get
            {
                if (this.categories == null)
                    this.categories = new MediaCategoryList(this);

                return this.categories;
            }
        }

        /// <summary>
        /// Explicit IMediaLibManager member that returns the same cached list.
        /// </summary>
        IMediaCategoryList IMediaLibManager.Categories
        {
            get { return Categories; }
        }
        #endregion

        #region IMediaLibManager
        /// <summary>
        /// Assigned only in the constructor. Load and ClearAll change its content in place.
        /// </summary>
        private PlayableMediaList medias;
        public IPlayableMediaList Medias
        {
            get
            {
                return medias;
            }
        }

        private Playlists playlists;
        public IPlaylists Playlists
        {
            get
            {
                return playlists;
            }
        }

        /// <summary>
        /// The artist, album and genre lists are rebuilt by Load and emptied by ClearAll. Nothing
        /// else in this class adds to them.
        /// </summary>
        private MusicCategoryList artists = new MusicCategoryList();
        public IAudioCategoryList Artists
        {
            get
            {
                return artists;
            }
        }
        private MusicCategoryList albums = new MusicCategoryList();
        public IAudioCategoryList Albums
        {
            get
            {
                return albums;
            }
        }
        private MusicCategoryList genres = new MusicCategoryList();
        public IAudioCategoryList Genres
        {
            get
            {
                return genres;
            }
        }
        #endregion //IMediaLibManager

        #region IMobileListSync
        public MobileSyncMethods SupportSyncMethods
        {
            get { return mobileSyncMethods; }
        }

        /// <summary>
        /// Written by Load and by the load and clear tasks. ClearAll and PrepareSave read it to
        /// decide whether a load must run first.
        /// </summary>
        private SyncState syncState;
        public SyncState SyncState
        {
            get { return syncState; }
        }
        /// <summary>
        /// Taken from the media list's version, which LoadAsyncTask increments when it completes.
        /// </summary>
        public int SyncVersion
        {
            get { return ((DataItemListInternal)medias).SyncVersion; }
        }

        /// <summary>
        /// The state becomes Loading before the task runs, and the task sets the final state.
        /// Unlike Save and ClearAll, the task goes on the read connection and is started here.
        /// </summary>
        public IAsyncTask Load(SyncCompletedHandler callback, object userState)
        {
            this.syncState = SyncState.Loading;
            LoadAsyncTask task = this.GetLoadTask(callback, userState);

            device.MediaReadConn.Add(task);
            task.Start();
            return task;
        }

        private LoadAsyncTask GetLoadTask(SyncCompletedHandler callback, object userState)
        {
            LoadAsyncTask task = new LoadAsyncTask(this, callback, userState);
            return task;
        }



        public IAsyncTask Save(SyncCompletedHandler callback, object userState)
        {
            // Delegates with no per-item callback.
            return Save(callback, null, userState);
        }

        /// <summary>
        /// The save task is added to the write connection with delayed commit and is not started
        /// here.
        /// </summary>
        public IAsyncTask Save(SyncCompletedHandler allCompleted, SyncItemCompletedHandler itemCompleted, object userState)
        {
            var task = GetSaveTask(allCompleted, itemCompleted, userState);
            device.MediaWriteConn.AddTaskDelayCommit(task);
            return task;
        }

        /// <summary>
        /// Builds one child save task per changed media item. With no changes, the MultiAsyncTask
        /// has no children.
        /// </summary>
        private MultiAsyncTask GetSaveTask(SyncCompletedHandler allCompleted, SyncItemCompletedHandler itemCompleted, object userState)
        {
            MultiAsyncTask task = new MultiAsyncTask(allCompleted, userState);
            foreach (PlayableMedia item in medias.GetChanges())
            {
                task.Add(item.GetSaveTask(itemCompleted, userState));
            }
            return task;
        }

        /// <summary>
        /// When the library is not Initialized, a load runs first in the same MultiAsyncTask so the
        /// clear works on freshly loaded data. The child tasks get no callbacks; only the outer
        /// task reports to the caller.
        /// </summary>
        public IAsyncTask ClearAll(SyncCompletedHandler callback, object userState)
        {
            if (this.syncState == SyncState.Initialized)
            {
                var task = this.GetClearAllTask(callback, userState);
                device.MediaWriteConn.AddTaskDelayCommit(task);
                return task;
            }
            else
            {
                MultiAsyncTask multiasyncTask = new MultiAsyncTask(callback, userState);
                multiasyncTask.Add(this.GetLoadTask(null, null));
                multiasyncTask.Add(this.GetClearAllTask(null, null));
                device.MediaWriteConn.AddTaskDelayCommit(multiasyncTask);
                return multiasyncTask;
            }
        }

        public AsyncTask GetClearAllTask(SyncCompletedHandler callback, object userState)
        {
            ClearAllSyncTask task = new ClearAllSyncTask(this, callback, userState);
            return task;
        }

        /// <summary>
        /// Pull and Save need a loaded library. An Initialized manager gets a DummyAsyncTask built
        /// with true; otherwise Load runs. Backup clears everything, and any other purpose throws.
        /// </summary>
        public IAsyncTask PrepareSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
        {
            switch (purpose)
            {
                case PurposeOfPrepareSave.Pull:
                case PurposeOfPrepareSave.Save:
                    if (this.SyncState == SyncState.Initialized)
                        return new DummyAsyncTask(true, completed, userState);
                    else
                        return this.Load(completed, userState);
                case PurposeOfPrepareSave.Backup:
                    return this.ClearAll(completed, userState);
                default:
                    throw new ArgumentOutOfRangeException("Purpose");
            }
        }

        /// <summary>
        /// Returns null, so there is no check task for any purpose.
        /// </summary>
        public IAsyncTask CheckSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
        {
            return null;
        }

        #endregion

        #region IMobileReadSync
        /// <summary>
        /// Queued on the read connection and started at once. The totals appear in StatItem when it
        /// finishes.
        /// </summary>
        public IAsyncTask LoadCount(SyncCompletedHandler callback)
        {
            CountGetAsyncTask task = new CountGetAsyncTask(this, callback);

            device.MediaReadConn.Add(task);
            task.Start();
            return task;
        }

        #endregion

        #region IStatisticsManager
        #region IStatisticsManager 成员
        /// <summary>
        /// Holds an empty StatItem until the first LoadCount completes.
        /// </summary>
        private StatItem statItem = new StatItem();
        public StatItem StatItem
        {
            get { return statItem; }
        }
        #endregion
        #endregion

        #region IMobileWriteSync
        /// <summary>
        /// Reads MediaDB on every access, so the database must exist whenever this property is
        /// read.
        /// </summary>
        public MobileSyncSupports SyncSupports
        {
            get { return this.MediaDB.SyncSupports; }
        }
        #endregion
    }

    /// <summary>
    /// Media list tied to one manager, which it uses to get database ids for new items.
    /// </summary>
    internal class PlayableMediaList : DataItemList<PlayableMedia, IPlayableMedia>, IPlayableMediaList
    {
        public PlayableMediaList(IOSMediaManager owner)
        {
            this.owner = owner;
        }

        private IOSMediaManager owner;

        /// <summary>
        /// The object id is cast to long, so a boxed value of any other type throws
        /// InvalidCastException.
        /// </summary>
        IPlayableMedia IPlayableMediaList.Find(object id)
        {
            return Find((long)id);
        }

        /// <summary>
        /// Linear search through the list that returns the first item with the id, or null when
        /// none matches.
        /// </summary>
        public IPlayableMedia Find(long id)
        {
            foreach (var item in this)
            {
                PlayableMedia media = (PlayableMedia)item;
                if (media.Id == id)
                    return media;
            }
            return null;
        }

        /// <summary>
        /// String.Compare with two arguments is case- and culture-sensitive, so a path that differs
        /// only in letter case does not match.
        /// </summary>
        public IPlayableMedia Find(string path)
        {
            foreach (var item in this)
            {
                PlayableMedia media = (PlayableMedia)item;
                if (String.Compare(media.Path, path) == 0)
                    return media;
            }
            return null;
        }

        /// <summary>
        /// Asks the database for an id in the mapped category before the media joins the list, so
        /// the new item carries its database id from the start.
        /// </summary>
        public IPlayableMedia Add(string destFileName, MediaCategoryType category)
        {
            PlayableMedia media = new PlayableMedia(destFileName, category);

            long mid;
            this.owner.MediaDB.BeginAddMedia(out mid, IOSMediaManager.CategoryToDBCategory(category));
            media.Assign(mid);
            this.Add(media);

            return media;
        }
        /// <summary>
        /// After the base handling, an item that was removed or changed gets this list set as its
        /// Parent.
        /// </summary>
        protected override void OnItemChanged(DataItemChangeEventArgs e)
        {
            base.OnItemChanged(e);
            if (e.Action == DataItemAction.Removed || e.Action == DataItemAction.Changed)
            {
                PlayableMedia media = (PlayableMedia)e.DataItem;
                media.Parent = this;
            }
        }

        /// <summary>
        /// Lets code holding the list get back to the owning manager.
        /// </summary>
        public IOSMediaManager MediaManager
        {
            get { return this.owner; }
        }

    }

}
