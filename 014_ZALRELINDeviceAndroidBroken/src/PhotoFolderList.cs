/*
 * Keeps a PhotoManager's folders, matched by path without regard to case. Add returns any existing
 * folder for the path. Otherwise it creates a System, Readonly and Shareable folder, appends it
 * and accepts the list's changes, so the new entry is not left pending. CameraFolder and
 * LibraryFolder return the first folder of category InternalCamera or InternalImage, or null when
 * there is none.
 */
using ZALRELIN.Device;
using ZALRELIN.Device.Android.Interop.Media;
using ZALRELIN.Device.Base;

namespace ZALRELIN.Device.Android.Broken
{
    class PhotoFolderList : DataItemList<PhotoFolder, IPhotoFolder>, IPhotoFolderList
    {
        PhotoManager owner;

        internal PhotoFolderList(PhotoManager owner)
        {
            this.owner = owner;
        }

        public IPhotoFolder Add(string path, MediaFolderCategory category)
        {
            // When a folder already exists for the path, the category passed in is ignored.
            // "C:\Scan" and "c:\scan" return the same folder.
            PhotoFolder item = this.Find(path);
            if (null == item)
            {
                item = new PhotoFolder(owner, path, category, MediaAttributes.System | MediaAttributes.Readonly | MediaAttributes.Shareable);
                this.Add(item);
                // AcceptChanges acts on the whole list, so any other pending list changes are
                // accepted along with the new folder.
                this.AcceptChanges();
            }

            return item;
        }

        public PhotoFolder CameraFolder
        {
            get
            {
                foreach (PhotoFolder folder in this)
                {
                    if (folder.Category == MediaFolderCategory.InternalCamera)
                        return folder;
                }

                return null;
            }
        }

        IPhotoFolder IPhotoFolderList.CameraFolder
        {
            get { return this.CameraFolder; }
        }

        public PhotoFolder LibraryFolder
        {
            get
            {
                foreach (PhotoFolder folder in this)
                {
                    if (folder.Category == MediaFolderCategory.InternalImage) return folder;
                }

                return null;
            }
        }
        public PhotoFolder Find(string path)
        {
            foreach (PhotoFolder folder in this)
            {
                // The ignore-case flag compares with the current culture's rules.
                if (string.Compare(folder.Path, path, true) == 0)
                    return folder;
            }

            return null;
        }
        IPhotoFolder IPhotoFolderList.Find(string path)
        {
            return this.Find(path);
        }
    }
}
