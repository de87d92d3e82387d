/*
 * Loads the device's video files into folders and reports sync state. Load marks the manager as
 * Synchronizing and starts an AsyncTask that runs LoadMovies. Under a lock, LoadMovies clears the
 * folder list, opens the device file system, walks all directories below the root and records each
 * non-empty archive file with a listed video extension under its folder. Camera subdirectories are
 * merged into one camera folder, and folders are accepted only when they hold movies. Each load
 * attempt raises SyncVersion by one, and VideoCount sums the movie counts of all folders.
 */
using System;
using System.Diagnostics;
using ZALRELIN.Device.Base;
using System.IO;

namespace ZALRELIN.Device.Symbian
{
    class MovieManager : IVideoManager
    {
        /// <summary>
        /// Lowercase extensions without the dot; IsSupported compares a file's lowered extension
        /// against these by exact match.
        /// </summary>
        static string[] supportFileExtensions = new string[]{
            "mp4", "m4v", 
            "3gp", 
            "mpeg", "mpeg", "mpg", 
            "avi",
            "mov",
            "asf",
            "wmv",
            "vob",
            "mkv",
            "flv",
            "3g2"
                                                                                        };
        /// <summary>
        /// Set to Synchronizing by Load before the task runs, then to Synchronized or
        /// SynchronizeFailed by LoadMovies.
        /// </summary>
        SyncState syncState;
        /// <summary>
        /// Raised once per finished load attempt, whatever its outcome, so callers can tell that
        /// the folder list was rebuilt.
        /// </summary>
        int syncVersion;
        MovieFolderList folderList;
        FileManager fileManager;
        public MovieManager(FileManager fileManager)
        {
            this.fileManager = fileManager;
            this.folderList = new MovieFolderList(this);
            this.syncState = SyncState.Unsynchronized;
        }


        #region IMobileSyncManager Members
        public IAsyncTask Load(SyncCompletedHandler callback, object userState)
        {
            // Passes page size 50 and no page handler; the paged overload does not use either and
            // simply starts a full load.
            return Load(50, null, callback, userState);
        }

        /// <summary>
        /// 异步加载所有视频
        /// </summary>
        /// <param name="pageSize"></param>
        /// <param name="pageCompleted"></param>
        /// <param name="completed"></param>
        /// <param name="userState"></param>
        /// <returns></returns>
        public IAsyncTask Load(int pageSize, SyncPageReadHandler pageCompleted, SyncCompletedHandler completed, object userState)
        {
            // 正在同步
            this.syncState = SyncState.Synchronizing;

            // 异步加载数据
            AsyncTask task = new AsyncTask(LoadMovies, null, completed, userState);
            task.Start();
            return task;
        }

        bool LoadMovies(AsyncTask task, object userState)
        {
            // Locking on the manager keeps two overlapping loads from clearing and filling the
            // same folder list at once.
            lock (this)
            {
                const string rootPath = @"\\";
                // Starting from an empty list means folders and movies from an earlier load do not
                // remain after this one.
                this.folderList.ListClear();

                // 打开文件系统
                IntPtr fsHanlde = fileManager.OpenFileSystem();

                try
                {

                    // 打开文件系统成功
                    if (fsHanlde != IntPtr.Zero)
                    {
                        // Only a walk that finishes without throwing marks the state Synchronized;
                        // an exception midway leaves the folders loaded so far in the list but
                        // sets SynchronizeFailed.
                        LoadFilesRecursive(rootPath, fsHanlde);
                        this.syncState = SyncState.Synchronized;
                    }
                    else
                    {
                        this.syncState = SyncState.SynchronizeFailed;
                    }
                }
                catch (Exception e)
                {
                    this.syncState = SyncState.SynchronizeFailed;
                    Trace.WriteLine(e.Message);
                    Trace.WriteLine(e.StackTrace);
                }
                finally
                {
                    // The handle is given back to the file manager whether the walk succeeded,
                    // threw or never ran.
                    fileManager.CloseFileSystem(fsHanlde);
                }


                // 版本加一
                this.syncVersion++;
            }
            // True only for Synchronized, so both a zero handle and an exception make the task
            // body return false.
            return this.syncState == SyncState.Synchronized;
        }
        /// <summary>
        /// Depth-first walk. Each directory becomes a folder or joins the camera folder, its files
        /// are scanned, and then its subdirectories are visited. A directory's movies are therefore
        /// added before those of its children.
        /// </summary>
        internal void LoadFilesRecursive(string parentPath, IntPtr fsHanlde)
        {
            IDeviceFileInfo[] dirs = this.fileManager.GetDirectories(parentPath, fsHanlde);
            foreach (IDeviceFileInfo dir in dirs)
            {
                string folderPath = dir.Path;
                MediaFolderCategory folderType = GetFolderType(folderPath);
                IVideoFolder folder;
                // All camera directories share one folder: the first one seen creates it and later
                // ones reuse it through FindCameraFolder.
                if (folderType == MediaFolderCategory.Camera)
                {
                    folder = this.folderList.FindCameraFolder();
                    if (folder == null)
                    {
                        string cmPath = folderPath;
                        // Trims the path to its first three segments. Example:
                        // "\\E:\Videos\Camera\2010" splits into E:, Videos, Camera and 2010, so
                        // the folder path becomes "\\E:\Videos\Camera" with title "Camera". A path
                        // of three or fewer segments is kept whole.
                        string[] strs = cmPath.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                        if (strs.Length > 3)
                        {
                            cmPath = @"\\" + string.Join("\\", strs, 0, 3);
                        }
                        folder = this.folderList.AddFolder(Path.GetFileName(cmPath), cmPath, folderType);
                    }
                }
                else
                {
                   // Other directories go through the file-entry AddFolder, so repeated paths map
                   // to one folder entry.
                   folder = this.folderList.AddFolder(dir, folderType);
                }

                IDeviceFileInfo[] files = this.fileManager.GetFiles(folderPath, fsHanlde);
                foreach (IDeviceFileInfo file in files)
                {
                    // 该文件为视频文件
                    if (!file.IsFolder && (file.FileAttributes & FileAttributes.Archive) == FileAttributes.Archive
                        && file.Length > 0 && IsSupported(file.Name))
                    {
                        Trace.WriteLine("Symbian Video:" + file.Path);
                        // The cast is needed because IVideoFolder exposes its items as IVideoList,
                        // which has no AddMovie; folders in this list are created as MovieFolder.
                        IVideo video = ((MovieFolder)folder).Items.AddMovie(file, this.fileManager);
                        video.AcceptChanges();
                    }
                }

                // A folder holding no movies is rejected. A camera folder that already has movies
                // from an earlier camera directory stays accepted.
                if (folder.Items.Count > 0)
                {
                    folder.AcceptChanges();
                }
                else
                {
                    folder.RejectChanges();
                }

                // Recursion depth follows the directory depth on the device.
                LoadFilesRecursive(dir.Path, fsHanlde);
            }
        }

      

        /// <summary>
        /// Example: "Clip.MP4" gives the extension "mp4", which is in the list, so the file is
        /// supported.
        /// </summary>
        internal static bool IsSupported(string fileName)
        {
            string ext = Path.GetExtension(fileName).TrimStart('.').ToLower();
            return Array.Exists<string>(supportFileExtensions, delegate(string item) { return item == ext; });
        }

        /// <summary>
        /// Checks are case-sensitive and run in order. A path ending in \download is Download, a
        /// path containing either camera segment is Camera, and anything else is VideoFolder.
        /// Example: "\\E:\Videos\Camera\2010" is Camera, while "\\E:\Videos\Camera" with no
        /// trailing separator is VideoFolder.
        /// </summary>
        MediaFolderCategory GetFolderType(string folderName)
        {
            if (folderName.EndsWith(@"\download"))
            {
                return MediaFolderCategory.Download;
            }

            string cameraFolderName = @"\Videos\Camera\";
            if (folderName.Contains(cameraFolderName))
            {
                return MediaFolderCategory.Camera;
            }

            cameraFolderName = @"\Videos\照相\";
            if (folderName.Contains(cameraFolderName))
            {
                return MediaFolderCategory.Camera;
            }

            return MediaFolderCategory.VideoFolder;
        }
        #endregion

        #region Internal
        public FileManager FileManager
        {
            get { return this.fileManager; }
        }
        #endregion

        #region IVideoManager Members


        public IVideoFolderList Folders
        {
            get { return this.folderList; }
        }

        /// <summary>
        /// Computed on each read by adding up every folder's movie count.
        /// </summary>
        public int VideoCount
        {
            get
            {
                int count = 0;
                foreach (MovieFolder item in this.folderList)
                {
                    count += item.Items.Count;
                }

                return count;
            }
        }
        #endregion

        #region IMobileSyncManager Members
        public MobileSyncMethods SupportSyncMethods
        {
            get { return MobileSyncMethods.None; }
        }

        public MobileSyncSupports SyncSupports
        {
            get { return MobileSyncSupports.Read; }
        }
        #endregion
        #region IVideoManager Members


        /// <summary>
        /// Returns the same static array that IsSupported checks.
        /// </summary>
        public string[] SupportFileExtensions
        {
            get { return supportFileExtensions; }
        }

        public IEncodeParams EncodeParams
        {
            get { return null; }
        }
        #endregion

        #region IMediaManager Members
        public MediaCapacitability Capacitabilities
        {
            get
            {
                return MediaCapacitability.ReadMedia | MediaCapacitability.AddOrUpdateCategory;
            }
        }

        #endregion

        #region IMobileSync Members

        public SyncState SyncState
        {
            get { return this.syncState; }
        }

        public int SyncVersion
        {
            get { return this.syncVersion; }
        }


        #endregion

        #region IMovieManager Members


        public IFavoriteFolders Favorites
        {
            get { return null; }
        }

        #endregion
    }
}
