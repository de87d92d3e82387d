/*
 * Represents one photo directory on the phone and owns the PhotoList of photos found in it. Its
 * id, title and path live in a FolderRecord. Renaming through Title also rewrites the last segment
 * of the path. Folders built from a device entry get an id chosen by category, while folders built
 * from a name and path keep id 0. Save returns no task, and both thumbnail methods throw.
 */
using System;
using System.Drawing;

namespace ZALRELIN.Device.Symbian
{
    internal class PhotoFolder : DataItem<PhotoFolder.FolderRecord>, IPhotoFolder
    {
        /// <summary>
        /// Holds the folder's id, title and path; the folder reaches it through Record.
        /// </summary>
        public class FolderRecord : DataRecord
        {
            public int id;
            public string title;
            public string path;

            public void FromNode(int id, string title, string path)
            {
                this.id = id;
                this.title = title;
                this.path = path;
            }
        }

        private PhotoList photos;
        private MediaFolderCategory category;
        private MediaAttributes attrs;

        /// <summary>
        /// The category overrides the 0 passed to FromNode: Camera gives id 3, Download gives 4,
        /// and any other category gives 0.
        /// </summary>
        public PhotoFolder(IDeviceFileInfo fileInfo, MediaFolderCategory category)
        {
            Record.FromNode(0, fileInfo.Name, fileInfo.Path);
            this.category = category;

            switch (category)
            {
                case MediaFolderCategory.Camera:
                    Record.id = 3;
                    break;
                case MediaFolderCategory.Download:
                    Record.id = 4;
                    break;
                default:
                    Record.id = 0;
                    break;
            }

            // The list is bound to this folder, so every Photo later added through it reports this
            // folder as its Folder.
            photos = new PhotoList(this);
            attrs = MediaAttributes.None;
        }

        /// <summary>
        /// This overload skips the category-based id, so even a Camera folder created here keeps id
        /// 0.
        /// </summary>
        public PhotoFolder(string name, string path, MediaFolderCategory category)
        {
            Record.FromNode(0, name, path);
            this.category = category;

            photos = new PhotoList(this);
            attrs = MediaAttributes.None;
        }

        public PhotoList Items
        {
            get { return photos; }
        }

        IPhotoList IPhotoFolder.Items
        {
            get { return photos; }
        }

        public string Title
        {
            get { return Record.title; }
            set {
                // The path is rewritten only when the title actually changes. It becomes the
                // parent directory of the old path, then "/", then the new title; for example
                // "Photos\Old" retitled to "New" becomes "Photos/New".
                if (value != Record.title)
                {
                    Record.title = value;
                    Record.path = System.IO.Path.GetDirectoryName(Record.path) + @"/" + value;
                }
            }
        }

        public string Path
        {
            get { return Record.path; }
            set { Record.path = value; }
        }

        public MediaFolderCategory Category
        {
            get { return this.category; }
        }

        public MediaFolderKind Kind
        {
            get { return MediaFolderKind.Folders; }
        }

        public MediaAttributes Attributes
        {
            get { return this.attrs; }
        }

        #region IObjectIDKeyDataItem Members

        public object Id
        {
            get { return Record.id; }
            // The value is parsed from its ToString text. When parsing fails, TryParse writes 0
            // into the id. A null value throws NullReferenceException at ToString.
            set { if (Record != null) int.TryParse(value.ToString(), out Record.id); }
        }
        #endregion

        #region IMobileItemSync Members

        /// <summary>
        /// Returns null instead of a task, so callers have nothing to wait on or be called back
        /// from.
        /// </summary>
        public IAsyncTask Save(SyncItemCompletedHandler callback, object userState)
        {
            return null;
        }
        #endregion

        #region IThumbnailMedia Members

        public IAsyncTask GetThumbnail(IFileConsumer consumer, Size resolution,
                                               SyncCompletedHandler completed, object userState)
        {
            throw new NotSupportedException();
        }

        public IAsyncTask SetThumbnail(IFileProvider provider, 
                                               SyncCompletedHandler completed, object userState)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
