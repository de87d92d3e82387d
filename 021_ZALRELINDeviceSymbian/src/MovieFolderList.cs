/*
 * Keeps the set of video folders found on the device and lets MovieManager add folders, look them
 * up by path without regard to case, and get the camera folder. If no Camera folder has been added
 * yet, the camera folder is created under the storage card root. The AddFolder taking a file entry
 * reuses an existing folder with the same path. The AddFolder taking a name and path always adds a
 * new one.
 */
using System.IO;
using ZALRELIN.Device.Base;

namespace ZALRELIN.Device.Symbian
{
    class MovieFolderList : DataItemList<MovieFolder, IVideoFolder>, IVideoFolderList
    {
        /// <summary>
        /// Used only to reach the device's card storage info when the camera folder has to be
        /// created.
        /// </summary>
        MovieManager movieManager;
        public MovieFolderList(MovieManager movieManager)
        {
            this.movieManager = movieManager;
        }

        #region IVideoFolderList Members

        public IVideoFolder AddFolder(IDeviceFileInfo fileInfo, MediaFolderCategory category)
        {
            // Looking up by path first prevents a second entry for the same directory; the
            // existing folder is returned with the category it was first given.
            IVideoFolder folder = Find(fileInfo.Path);
            if (folder == null)
            {
                folder = new MovieFolder(fileInfo, category);
                Add(folder);
            }

            return folder;
        }

        public IVideoFolder AddFolder(string name, string path, MediaFolderCategory category)
        {
            // No duplicate check is made here, which is why the camera-folder path in MovieManager
            // looks the folder up before calling this overload.
            IVideoFolder folder =  new MovieFolder(name, path, category);
            Add(folder);

            return folder;
        }
        #endregion

        public MovieFolder FindCameraFolder()
        {
            // Returns the first Camera-category folder in list order, or null when there is none.
            foreach (MovieFolder folder in this)
            {
                if (folder.Category == MediaFolderCategory.Camera)
                {
                    return folder;
                }
            }

            return null;
        }
        public MovieFolder CameraFolder
        {
            get
            {
                MovieFolder cameraFolder = FindCameraFolder();
                if (cameraFolder == null)
                {
                    string cameraFolderPath = Utilities.PathCombile(movieManager.FileManager.Device.StorageInfos.Card.RootPath, @"Images\Camera");
                    cameraFolder = new MovieFolder("Camera", cameraFolderPath, MediaFolderCategory.Camera);
                    Add(cameraFolder);
                    // The created folder is accepted at once, unlike folders built by the loader,
                    // which are accepted only when they hold movies.
                    cameraFolder.AcceptChanges();
                }

                return cameraFolder;
            }
        }

        #region IVideoFolderList Members

        IVideoFolder IVideoFolderList.CameraFolder
        {
            get { return CameraFolder; }
        }

        IVideoFolder IVideoFolderList.Find(string path)
        {
            return Find(path);
        }

        public MovieFolder Find(string path)
        {
            foreach (MovieFolder folder in this)
            {
                // The comparison ignores case, so "\\E:\Videos" and "\\e:\videos" count as the
                // same folder.
                if (string.Compare(folder.Path, path, true) == 0)
                {
                    return folder;
                }
            }

            return null;
        }
        #endregion
    }
}
