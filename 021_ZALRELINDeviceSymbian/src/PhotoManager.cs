/*
 * Builds the in-memory photo library of a Symbian phone by scanning its file system. Load starts
 * an AsyncTask that runs LoadPhotos. LoadPhotos clears the folder list, opens a file-system
 * handle, walks every directory from the root depth-first, and closes the handle on every path.
 * Each directory is turned into a PhotoFolder, and its read-only, non-empty files with a known
 * image extension become Photos. SyncState and SyncVersion report how the last scan ended. Only
 * reading is offered: ClearAll, PrepareSave and both Save overloads throw.
 */
using System;
using System.IO;

namespace ZALRELIN.Device.Symbian
{
    internal class PhotoManager : IPhotoManager
    {
        /// <summary>
        /// Moves from Ready to Synchronizing when Load is called, then to Completed or Failed when
        /// LoadPhotos finishes.
        /// </summary>
        private SyncState syncState;
        /// <summary>
        /// Incremented after every scan, whether it succeeded or failed.
        /// </summary>
        private int syncVersion;
        private PhotoFolderList folderList;
        private FileManager fileManager;

        public PhotoManager(FileManager fileManager)
        {
            this.fileManager = fileManager;

            folderList = new PhotoFolderList(this);
            syncState = SyncState.Ready;
        }

        #region Load

        public IAsyncTask Load(SyncCompletedHandler callback, object userState)
        {
            // Uses a default page size of 50 and no page callback.
            return Load(50, null, callback, userState);
        }

        public IAsyncTask Load(int pageSize, SyncPageReadHandler pageCompleted, SyncCompletedHandler completed, object userState)
        {
            // The state is set before the task starts, so a caller polling SyncState sees
            // Synchronizing at once.
            this.syncState = SyncState.Synchronizing;
            AsyncTask t = new AsyncTask(new AsyncTaskWorkCallback(LoadPhotos), null, completed, userState);
            t.Start();
            return t;
        }

        private bool LoadPhotos(AsyncTask task, object userState)
        {
            // Locking on this stops two scans from clearing and refilling folderList at the same
            // time.
            lock (this)
            {
                string parentPath = @"\\";
                // Clearing first means each scan rebuilds the folder list from nothing.
                folderList.ListClear();
                var fsHanlde = fileManager.OpenFileSystem();
                try
                {
                    // A zero handle means the file system could not be opened; the state becomes
                    // Failed and no directory is read.
                    if (fsHanlde != IntPtr.Zero)
                    {
                        LoadFilesRecursive(parentPath, fsHanlde);
                        this.syncState = SyncState.Completed;
                    }
                    else
                        this.syncState = SyncState.Failed;
                }
                catch (Exception e)
                {
                    this.syncState = SyncState.Failed;
                    // The exception is written to Trace and not rethrown; the caller sees only the
                    // false result and the Failed state.
                    System.Diagnostics.Trace.WriteLine(e.Message);
                    System.Diagnostics.Trace.WriteLine(e.StackTrace);
                }
                finally
                {
                    // Runs even when the handle is zero or the scan threw.
                    fileManager.CloseFileSystem(fsHanlde);
                }
                this.syncVersion++;
                // The task result is true only when the state is Completed.
                return this.syncState == SyncState.Completed;
            }
        }

        /// <summary>
        /// For each subfolder of parentPath, this chooses a category, obtains a PhotoFolder, adds
        /// the qualifying files, and then recurses into that subfolder.
        /// </summary>
        internal void LoadFilesRecursive(string parentPath, IntPtr fsHanlde)
        {
            var fileInfos = fileManager.GetDirectories(parentPath, fsHanlde);
            foreach (var fileInfo in fileInfos)
            {
                if (fileInfo.IsFolder)
                {
                    string fullPath = fileInfo.Path;
                    var folderType = GetFolderType(fullPath);
                    IPhotoFolder folder;
                    if (folderType == MediaFolderCategory.Camera)
                    {
                        // Every camera directory, including nested ones, is merged into the single
                        // Camera folder already in the list.
                        folder = (folderList as PhotoFolderList).FindCameraFolder();
                        if (folder == null)
                        {
                            string folderPath = fullPath;
                            // The camera folder path is cut to its first three components. For
                            // example "\\E:\Images\Camera\2010" splits into E:, Images, Camera and
                            // 2010, which gives "\\E:\Images\Camera".
                            string[] components = folderPath.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                            if (components.Length > 3)
                                folderPath = "\\\\" + string.Join("\\", components, 0, 3);
                            folder = (folderList as PhotoFolderList).AddFolder(System.IO.Path.GetFileName(folderPath), folderPath, folderType);
                        }
                    }
                    else
                        folder = (folderList as PhotoFolderList).AddFolder(fileInfo, folderType);

                    var files = fileManager.GetFiles(fullPath, fsHanlde);
                    foreach (var file in files)
                    {
                        // A file qualifies only if it is not a folder, has the ReadOnly flag, is
                        // longer than 0 bytes and has a supported extension. A writable .jpg or an
                        // empty .png is therefore skipped.
                        if (!file.IsFolder && (file.FileAttributes & FileAttribute.ReadOnly) == FileAttribute.ReadOnly && file.Length > 0 && IsSupported(file.Name))
                        {
                            System.Diagnostics.Trace.WriteLine("Symbian Photo:" + file.Path);
                            var song = (folder as PhotoFolder).Items.AddPhoto(file, this.fileManager);
                            song.AcceptChanges();
                        }
                    }
                    // Folders that received photos get AcceptChanges and the rest get
                    // RejectChanges. A shared Camera folder is judged on all the photos it holds
                    // so far.
                    if ((folder as PhotoFolder).Items.Count > 0)
                        folder.AcceptChanges();
                    else
                        folder.RejectChanges();
                    // Recursion happens after this level's files are added, so a parent's photos
                    // are added before its children's.
                    LoadFilesRecursive(fileInfo.Path, fsHanlde);
                }
            }
        }

        internal static bool IsSupported(string fileName)
        {
            // The extension is lowercased without its dot, so "A.JPG" gives "jpg" and matches,
            // while a name without an extension gives "" and never matches.
            string ext = Path.GetExtension(fileName).TrimStart(new char[]{'.'}).ToLower();
            return Array.Exists(supportFileExtensions, delegate(string item) { return item == ext; });
        }

        private static string[] supportFileExtensions = new string[] { "jpg", "jpeg", "png", "gif", "bmp", "tif", "tiff", "jpe", "jfif" };

        /// <summary>
        /// Ordinal, case-sensitive checks: a path ending in "\download" is Download, and a path
        /// containing "\Images\Camera\" or the second listed Images subfolder name with a trailing
        /// backslash is Camera. "\\E:\Images\Camera" itself has no trailing backslash and so is
        /// Invalid, while "\\E:\Images\Camera\2010" is Camera.
        /// </summary>
        private MediaFolderCategory GetFolderType(string folderName)
        {
            if (folderName.EndsWith(@"\download"))
                return MediaFolderCategory.Download;

            string sub = @"\Images\Camera\";
            if (folderName.Contains(sub))
                return MediaFolderCategory.Camera;

            sub = @"\Images\照相\";
            if (folderName.Contains(sub))
                return MediaFolderCategory.Camera;

            return MediaFolderCategory.Invalid;
        }
        #endregion

        #region Properties

        public IPhotoFolderList Folders
        {
            get { return folderList; }
        }

        /// <summary>
        /// Summed on every call from the current item count of each folder.
        /// </summary>
        public int PhotoCount
        {
            get
            {
                int count = 0;
                foreach (PhotoFolder folder in folderList)
                    count += folder.Items.Count;
                return count;
            }
        }

        public FileManager FileManager
        {
            get { return fileManager; }
        }
        #endregion

        #region IMobileResManager Members

        public MobileSyncMethods SupportSyncMethods
        {
            get { return MobileSyncMethods.Self; }
        }

        public MobileSyncSupports SyncSupports{
            get { return MobileSyncSupports.Read; }
        }

        public string[] SupportFileExtensions
        {
            get { return supportFileExtensions; }
        }
        public IEncodeParams EncodeParams
        {
            get { return null; }
        }
        #endregion

        #region IMediaCapacitability Members

        public MediaCapacitability Capacitabilities
        {
            get { return MediaCapacitability.Folders | MediaCapacitability.Items; }
        }

        #endregion

        #region IMobileListSync Members

        public SyncState SyncState
        {
            get { return this.syncState; }
        }

        public int SyncVersion
        {
            get { return syncVersion; }
        }

        #endregion

        #region IFavoriteManager Members

        public IFavoriteFolders FavoriteFolders
        {
            get { return null; }
        }
        #endregion

        public IAsyncTask ClearAll(SyncCompletedHandler callback, object userState)
        {
            throw new NotImplementedException();
        }

        public IAsyncTask PrepareSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
        {
            throw new NotImplementedException();
        }

        public IAsyncTask Save(SyncCompletedHandler allCompleted, SyncItemCompletedHandler itemCompleted,object userState)
        {
            throw new NotImplementedException();
        }

        public IAsyncTask Save(SyncCompletedHandler callback, object userState)
        {
            throw new NotImplementedException();
        }
    }
}
