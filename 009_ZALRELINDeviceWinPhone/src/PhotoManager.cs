/*
 * Builds the photo folder tree of a phone reached over MTP and reports its counts and
 * capabilities. Load runs OnLoadWork as a background task. Under syncRoot it clears the folder
 * list, adds the library and camera-roll folders below the first storage, and then files each
 * cached device object with an image extension into the folder that matches its parent path.
 * SyncState and SyncVersion record each load's outcome, and PrepareSave uses SyncState to skip
 * reloading. PhotoFolderList holds the folders and normalizes paths that callers add, and each
 * PhotoFolder owns a PhotoList of the device file objects in it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;

using ZALRELIN.Device.MTP;
using ZALRELIN.Conversion;

namespace ZALRELIN.Device.WinPhone
{
    class PhotoManager : IPhotoManager
    {
        /// <summary>
        /// Extensions without the dot, checked case-insensitively by isPhoto and exposed through
        /// SupportFileExtensions.
        /// </summary>
        private static string[] supportFileExtensions = new string[] { "jpg", "jpeg", "gif", "png", "bmp", "tif", "tiff" };
        WinPhoneBackupDevice device;
        internal PhotoManager(WinPhoneBackupDevice device)
        {
            this.device = device;
            this.folderList = new PhotoFolderList(this);
        }

        PhotoFolderList folderList;
        public PhotoFolderList Folders
        {
            get { return folderList; }
        }

        IPhotoFolderList IPhotoManager.Folders
        {
            get { return folderList; }
        }



        #region IPhotoManager Members
        public IFavoriteFolders FavoriteFolders
        {
            get { return null; }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Dispose(bool) does nothing here, so the finalizer and Dispose free nothing.
        /// </summary>
        ~PhotoManager()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected void Dispose(bool disposing)
        {
        }

        #endregion

        /// <summary>
        /// Compares the name's extension with "." + each supported entry, ignoring case; for
        /// example "IMG_01.JPG" gives ".JPG", which matches "jpg". A name with no extension gives
        /// "" and never matches.
        /// </summary>
        bool isPhoto(string filename)
        {
            bool result = false;
            string extentionName = Path.GetExtension(filename);
            foreach (string support in supportFileExtensions)
            {
                if (string.Compare(extentionName, "." + support, true) == 0)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Serializes loads and is exposed as SyncRoot, so callers can lock the same object while
        /// reading the folders.
        /// </summary>
        object syncRoot = new object();
        /// <summary>
        /// With no storages the folder list is left empty, the state becomes UnSync and the task
        /// reports failure; SyncVersion still goes up on every run.
        /// </summary>
        bool OnLoadWork(AsyncTask task, object userState)
        {
            bool isSuccess = false;
            lock (syncRoot)
            {
                folderList.ListClear();
                syncState = SyncState.Loading;
                if (device.MTPDevice.StorageMtpObjects != null && device.MTPDevice.StorageMtpObjects.Count > 0)
                {
                    MtpObject storage = Device.MTPDevice.StorageMtpObjects[0];
                    // These two folders are added first, so LibraryFolder and CameraFolder find
                    // them, and photos whose parent is "Pictures/Camera Roll" land in the camera
                    // folder through Find.
                    PhotoFolder photoFolder = (PhotoFolder)folderList.AddSelf(storage.FullPath + "/" + "Pictures", MediaFolderCategory.LibraryFolder);
                    photoFolder.AcceptChanges();
                    PhotoFolder cameraFolder = (PhotoFolder)folderList.AddSelf(storage.FullPath + "/" + "Pictures/Camera Roll", MediaFolderCategory.CameraFolder);
                    cameraFolder.AcceptChanges();
                    Trace.WriteLine(string.Format("WinPhoneBackupDevice.PhotoManager begin OnLoadWork"));

                    isSuccess = true;
                    List<MtpObject> photos = device.MTPDevice.GetCacheItems();
                    foreach (MtpObject item in photos)
                    {
                        if (isPhoto(item.Name))
                        {
                            // Find compares paths ignoring case, so an item joins an existing
                            // folder whatever the case of its parent path; a parent not yet seen
                            // gets a new Normal folder.
                            PhotoFolder currentPhotoFolder = folderList.Find(item.Parent.FullPath);
                            if (currentPhotoFolder == null)
                            {
                                MediaFolderCategory Category = MediaFolderCategory.Normal;
                                currentPhotoFolder = (PhotoFolder)folderList.AddSelf(item.Parent.FullPath, Category);
                            }
                            MtpFileObject fileItem = item as MtpFileObject;
                            // Only MtpFileObject items are added, but the folder and its list are
                            // accepted either way.
                            if (fileItem != null)
                                currentPhotoFolder.Items.Add(fileItem, PhotoType.AllPhotos);
                            currentPhotoFolder.Items.AcceptChanges();
                            currentPhotoFolder.AcceptChanges();
                        }
                    }
                    Trace.WriteLine(string.Format("WinPhoneBackupDevice.PhotoManager OnLoadWork over.."));
                }
                if (isSuccess)
                    syncState = SyncState.Sync;
                else
                    syncState = SyncState.UnSync;
                syncVersion++;
            }
            return isSuccess;
        }

        #region IMobileListSync Members

        /// <summary>
        /// The task starts at once, and the callback gets the result of OnLoadWork.
        /// </summary>
        public IAsyncTask Load(SyncCompletedHandler callback, object userState)
        {
            AsyncTask task = new AsyncTask(new AsyncTaskWorkCallback(OnLoadWork), null,
                                                    callback, userState);
            task.Start();
            return task;
        }

        /// <summary>
        /// Returns null, so PrepareSave with Reset also returns null.
        /// </summary>
        public IAsyncTask ClearAll(SyncCompletedHandler completed, object userState)
        {
            return null;
        }

        protected SyncState syncState;

        #endregion

        #region IMobileReadSync Members

        public SyncState SyncState
        {
            get { return syncState; }
        }
        #endregion

        #region IMobileSync Members

        int syncVersion; public int SyncVersion
        {
            get { return syncVersion; }
        }

        public MobileSyncSupports SyncSupports
        {
            get { return MobileSyncSupports.SyncBoth; }
        }

        #endregion

        #region IMobileWriteSync Members

        public IAsyncTask Save(SyncCompletedHandler callback, object userState)
        {
            return null;
        }

        public IAsyncTask Save(SyncCompletedHandler allCompleted, SyncItemCompletedHandler itemCompleted, object userState)
        {
            return null;
        }
        #endregion

        internal WinPhoneBackupDevice Device { get { return device; } }

        #region IPhotoFolderWriter Members

        /// <summary>
        /// DirectlySave and PrecheckSave finish at once with a successful dummy task when a load
        /// has already succeeded, and otherwise start a new Load. Any purpose other than the three
        /// listed throws.
        /// </summary>
        public IAsyncTask PrepareSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
        {
            switch (purpose)
            {
                case PurposeOfPrepareSave.DirectlySave:
                case PurposeOfPrepareSave.PrecheckSave:
                    if ((SyncState == SyncState.Sync)) return new DummyAsyncTask(true, completed, userState);
                    return Load(completed, userState);
                case PurposeOfPrepareSave.Reset:
                    return ClearAll(completed, userState);
                default:
                    throw new ArgumentOutOfRangeException("Purpose");
            }
        }


        public IAsyncTask CheckSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
        {
            return null;
        }

        public object SyncRoot
        {
            get { return syncRoot; }
        }
        #endregion

        #region IPhotoManager Members
        /// <summary>
        /// Adds up the item counts of all folders, each photo being counted in the one folder it
        /// was filed under, and traces the total.
        /// </summary>
        public int PhotoCount
        {
            get
            {
                int photoCount = 0;
                foreach (PhotoFolder item in this.folderList)
                {
                    photoCount += item.Items.Count;
                }
                Trace.WriteLine(string.Format("PhotoCount = {0}", photoCount));
                return photoCount;
            }
        }

        /// <summary>
        /// Counts only the first folder of LibraryFolder category, and gives 0 before any load.
        /// </summary>
        public int LibraryPhotoCount
        {
            get
            {
                int result = 0;
                PhotoFolder libraryFolder = folderList.LibraryFolder;
                if (libraryFolder != null)
                {
                    result = libraryFolder.Items.Count;
                }
                return result;
            }
        }

        #endregion

        public MobileSyncMethods SupportSyncMethods
        {
            get { return MobileSyncMethods.MassStorage | MobileSyncMethods.PCSuite | MobileSyncMethods.MIDCommand; }
        }

        public string[] SupportFileExtensions
        {
            get { return supportFileExtensions; }
        }

        #region IPhotoManager Members

        public IEncodeParams EncodeParams
        {
            // Builds the encode settings from the device's screen size for photos on this
            // platform, so the result follows the current DeviceInfo.
            get { return EPEncodeParams.Build(device.DeviceInfo.ScreenSize, MediaType.Photo, MobilePlatformID.WinPhone7); }
        }

        #endregion

        #region IMediaCapacitability Members

        public MediaCapacitability Capacitabilities
        {
            get { return MediaCapacitability.Transfer | MediaCapacitability.CopyAndDelete | MediaCapacitability.Create; }
        }

        #endregion
    }

    /// <summary>
    /// Folder collection for PhotoManager; every folder it creates gets the same set of media
    /// attributes.
    /// </summary>
    class PhotoFolderList : DataItemList<PhotoFolder, IPhotoFolder>, IPhotoFolderList
    {
        private PhotoManager owner;
        internal PhotoFolderList(PhotoManager owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Adds the path exactly as given and does not check for an existing folder, so callers
        /// must avoid duplicates; OnLoadWork clears the list before using it.
        /// </summary>
        public IPhotoFolder AddSelf(string path, MediaFolderCategory category)
        {
            PhotoFolder folder = new PhotoFolder(owner, path, category, MediaAttributes.Protectable |
                   MediaAttributes.Editable |
                   MediaAttributes.Detachable |
                   MediaAttributes.Transferabled |
                   MediaAttributes.HeSupport);
            Add(folder);
            AcceptChanges();
            return folder;
        }

        #region IPhotoFolderList Members

        /// <summary>
        /// Returns an existing folder whose path matches ignoring case; otherwise it rebuilds the
        /// path under a storage's Pictures folder, keeping only the last path segment.
        /// </summary>
        public IPhotoFolder Add(string path, MediaFolderCategory category)
        {
            PhotoFolder folder = Find(path);
            if (folder == null)
            {
                MtpObject storage = owner.Device.MTPDevice.StorageMtpObjects[0];
                // An empty path becomes the first storage's "/Pictures" folder.
                if (string.IsNullOrEmpty(path))
                {
                    path = storage.FullPath + @"/Pictures";
                }
                else
                {
                    bool flag = false;
                    string pathRoot = Path.GetFileName(path);
                    string pathRoot2 = path;
                    // Takes a prefix as long as the first storage's path and looks for a storage
                    // with exactly that path (case-sensitive). Example with storage "/S1":
                    // "/S1/Pictures/Trip" gives prefix "/S1", a match, and "/S1/Pictures/Trip";
                    // "Trip" gives "Tri", no match, and "/S1/Pictures/Trip".
                    if (path.Length > storage.FullPath.Length)
                    {
                        pathRoot2 = path.Substring(0, storage.FullPath.Length);
                    }
                    foreach (var item in owner.Device.MTPDevice.StorageMtpObjects)
                    {
                        if (string.Compare(pathRoot2, item.FullPath) == 0)
                        {
                            flag = true;
                            break;
                        }
                    }
                    if (!flag)
                    {
                        path = storage.FullPath + @"/Pictures/" + pathRoot;
                    }
                    else
                    {
                        // A path ending in "Pictures" maps to the storage's Pictures folder itself
                        // rather than "Pictures/Pictures".
                        if (string.Compare("Pictures", pathRoot) == 0)
                        {
                            path = pathRoot2 + @"/" + pathRoot;
                        }
                        else
                        {
                            path = pathRoot2 + @"/Pictures/" + pathRoot;
                        }
                    }
                }
                folder = new PhotoFolder(owner, path, category, MediaAttributes.Protectable |
                   MediaAttributes.Editable |
                   MediaAttributes.Detachable |
                   MediaAttributes.Transferabled |
                   MediaAttributes.HeSupport);
                Add(folder);
                AcceptChanges();
            }
            return folder;
        }

        #endregion

        #region IPhotoFolderList Members

        /// <summary>
        /// Returns the first folder of CameraFolder category, or null if none exists.
        /// </summary>
        public PhotoFolder CameraFolder
        {
            get
            {
                foreach (PhotoFolder item in this)
                {
                    if (item.Category == MediaFolderCategory.CameraFolder)
                        return item;
                }
                return null;
            }
        }

        IPhotoFolder IPhotoFolderList.CameraFolder
        {
            get { return CameraFolder; }
        }

        public PhotoFolder LibraryFolder
        {
            get
            {
                foreach (PhotoFolder item in this)
                {
                    if (item.Category == MediaFolderCategory.LibraryFolder)
                        return item;
                }
                return null;
            }
        }

        #endregion

        #region IPhotoFolderList Members

        /// <summary>
        /// Linear search that ignores case; returns the first folder whose Path matches, or null.
        /// </summary>
        public PhotoFolder Find(string path)
        {
            foreach (PhotoFolder item in this)
            {
                if (string.Compare(item.Path, path, true) == 0)
                    return item;
            }
            return null;
        }

        IPhotoFolder IPhotoFolderList.Find(string path)
        {
            return Find(path);
        }
        #endregion
    }

    /// <summary>
    /// One device photo folder. Changes to its photos flip it to modified, and saving only accepts
    /// its pending state.
    /// </summary>
    class PhotoFolder : DataItem<PhotoFolder.FolderRecord>, IPhotoFolder
    {
        PhotoList photos;
        PhotoManager owner;
        MediaAttributes attributes;
        MediaFolderCategory category;
        private string path = "";
        internal PhotoFolder(PhotoManager owner, string path, MediaFolderCategory category, MediaAttributes attributes)
        {
            this.owner = owner;
            this.path = path;
            this.category = category;
            // photos must exist before Items is read on the next line, because Items returns that
            // field when the change handler is hooked up.
            photos = new PhotoList(this);
            ((DataItemListInternal)Items).ItemChanged += new DataItemChangeEventHandler(photos_ItemChanged);
            // NormalLoad is always added to the attributes the caller supplies.
            this.attributes = attributes | MediaAttributes.NormalLoad;
        }

        internal void Assign(int id)
        {

        }

        /// <summary>
        /// Update, Delete and ReverseDelete on a photo mark the folder modified only if the folder
        /// is in Sync; adding a photo does not change the folder's state.
        /// </summary>
        void photos_ItemChanged(object sender, DataItemChangeEventArgs e)
        {
            switch (e.Action)
            {
                case DataItemAction.Update:
                case DataItemAction.Delete:
                case DataItemAction.ReverseDelete:
                    if (this.ItemState == DataItemState.Sync)
                        this.SetModified();
                    break;
            }
        }

        /// <summary>
        /// Clears only the NewAdd flag and leaves all other attributes as they are.
        /// </summary>
        internal void ResetNewAdded()
        {
            attributes &= ~MediaAttributes.NewAdd;
        }

        #region IPhotoFolder Members

        public PhotoManager PhotoManager
        {
            get { return owner; }
        }

        public MediaFolderCategory Category
        {
            get { return category; }
        }

        public MediaFolderKind Kind
        {
            get { return MediaFolderKind.Custome; }
        }

        public MediaAttributes Attributes
        {
            get { return attributes; }
        }



        #endregion

        #region IPhotoFolder Members

        public PhotoList Items
        {
            get { return photos; }
        }

        IPhotoList IPhotoFolder.Items
        {
            get { return photos; }
        }

        #endregion

        #region IObjectIdKeyDataItem Members

        object IObjectIdKeyDataItem.Id
        {
            get { return Id; }
        }

        #endregion

        #region IObjectIdKeyDataItem Members


        /// <summary>
        /// Every folder reports the same empty Id, so Id cannot tell folders apart.
        /// </summary>
        public string Id
        {
            get { return ""; }
        }

        #endregion

        #region IRenameTitledObject Members

        public string Title
        {
            get
            {
                // Derived from the last segment of the path each time it is read; the setter
                // stores into title, which this getter does not read.
                return System.IO.Path.GetFileName(path);
            }
            set
            {
                if (Title != value)
                {
                    title = value;
                }
            }
        }

        private string title = "";

        #endregion

        #region IPhotoFolder Members

        public string Path
        {
            get { return path; }
        }

        #endregion        

        #region IMobileItemSync Members

        public event SyncItemCompletedHandler SyncItem//不做实现
        {
            add { }
            remove { }
        }

        #endregion

        /// <summary>
        /// Nothing is sent to the device; a folder in Add state is accepted and the work always
        /// reports success.
        /// </summary>
        protected virtual bool OnSaveWork(AsyncTask task, object userState)
        {
            DataItemState state = this.ItemState;
            if (state == DataItemState.Add)
            {
                AcceptChanges();
            }
            return true;
        }

        /// <summary>
        /// Runs when the task completes and accepts the folder's changes again when the result is
        /// Successful.
        /// </summary>
        private void OnSaveCompleted(object sender, SyncCompletedEventArgs e)
        {
            if (e.Result == SyncResult.Successful)
                AcceptChanges();
        }

        /// <summary>
        /// The folder's own OnSaveCompleted is the completion handler, while the caller's callback
        /// goes to the task as the per-item handler; the task starts at once.
        /// </summary>
        public IAsyncTask Save(SyncItemCompletedHandler callback, object userState)
        {
            SyncItemAsyncTask task = new SyncItemAsyncTask(new AsyncTaskWorkCallback(OnSaveWork), null, new SyncCompletedHandler(OnSaveCompleted), userState, callback, this);
            task.Start();
            return task;
        }
        #region IThumbnailMedia Members

        public IAsyncTask GetThumbnail(IFileConsumer storage, System.Drawing.Size resolution, SyncCompletedHandler completed, object userState)
        {
            throw new NotImplementedException();
        }

        public IAsyncTask SetThumbnail(IFileProvider provider, SyncCompletedHandler completed, object userState)
        {
            throw new NotImplementedException();
        }

        #endregion

        /// <summary>
        /// From sets all three fields in one call.
        /// </summary>
        public class FolderRecord : DataRecord
        {
            public int id;
            public string title;
            public MediaFolderCategory category;
            public FolderRecord() { }
            public void From(int id, string title, MediaFolderCategory category)
            {
                this.id = id;
                this.title = title;
                this.category = category;
            }
        }
    }
}
