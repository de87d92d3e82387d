/*
 * Keeps the photo folders found on the device and looks them up by path, ignoring case. AddFolder
 * with a device entry reuses a folder that already has the same path, while the name-and-path
 * overload always appends. CameraFolder makes sure a Camera folder exists, creating one under the
 * memory card root when the scan found none.
 */
using System;
using System.IO;

namespace ZALRELIN.Device.Symbian
{
    internal class PhotoFolderList : DataItemList<PhotoFolder, IPhotoFolder>, IPhotoFolderList
    {
        private PhotoManager photoManager;

        public PhotoFolderList(PhotoManager photoManager)
        {
            this.photoManager = photoManager;
        }

        public IPhotoFolder AddFolder(IDeviceFileInfo fileInfo, MediaFolderCategory category)
        {
            // Reuses an existing folder whose path matches, ignoring case, so a directory seen
            // twice is added once. In that case the category argument is not applied to the
            // existing folder.
            var folder = Find(fileInfo.Path);
            if (folder == null)
            {
                folder = new PhotoFolder(fileInfo, category);
                this.Add(folder);
            }
            return folder;
        }

        /// <summary>
        /// No lookup is made here, so a second call with the same path adds a second folder.
        /// </summary>
        public IPhotoFolder AddFolder(string name, string path, MediaFolderCategory category)
        {
            IPhotoFolder folder = new PhotoFolder(name, path, category);
            this.Add(folder);
            return folder;
        }

        /// <summary>
        /// Returns the first Camera folder in list order, or null if there is none.
        /// </summary>
        public PhotoFolder FindCameraFolder()
        {
            foreach (PhotoFolder folder in this)
                if (folder.Category == MediaFolderCategory.Camera)
                    return folder;
            return null;
        }

        public PhotoFolder CameraFolder
        {
            get
            {
                PhotoFolder photoFolder = FindCameraFolder();
                if (photoFolder == null)
                {
                    // The fallback path is "Images\Camera" joined to StorageInfos.Card.RootPath,
                    // so this depends on the device reporting a card.
                    string folderPath = Utilities.PathCombile(photoManager.FileManager.Device.StorageInfos.Card.RootPath, @"Images\Camera");
                    photoFolder = new PhotoFolder("Camera", folderPath, MediaFolderCategory.Camera);
                    this.Add(photoFolder);
                    // AcceptChanges is called right away, as it is for folders the scan keeps.
                    photoFolder.AcceptChanges();
                }
                return photoFolder;
            }
        }

        IPhotoFolder IPhotoFolderList.CameraFolder
        {
            get
            {
                return CameraFolder;
            }
        }

        public IPhotoFolder Find(string path)
        {
            foreach (PhotoFolder folder in this)
            {
                // string.Compare with ignoreCase true, so "\\E:\Images" and "\\e:\images" are the
                // same folder.
                if (string.Compare(folder.Path, path, true) == 0)
                    return folder;
            }
            return null;
        }

        public IPhotoFolder Add(string path, MediaFolderCategory category)
        {
            throw new NotImplementedException();
        }
    }
}
