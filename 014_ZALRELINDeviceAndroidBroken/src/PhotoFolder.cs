/*
 * A read-only photo folder under a PhotoManager, identified by its path and holding a PhotoList of
 * its photos. It listens to its own photo list and marks itself modified when photos are added,
 * removed or reset after it has reached Done. Save runs a SyncItemAsyncTask: the work step only
 * accepts a pending delete, and the completion step accepts changes when the result is Succeeded.
 * Id always returns an empty string, and the thumbnail methods throw.
 */
using System;
using System.IO;
using System.Drawing;

using ZALRELIN.Imaging;
using ZALRELIN.Device.Base;
using ZALRELIN.Device.Android.Broken.Recovery;

namespace ZALRELIN.Device.Android.Broken
{
    class PhotoFolder : DataItem<PhotoFolder.FolderRecord>, IPhotoFolder
    {

        PhotoList photos;
        PhotoManager owner;
        string path = "";
        string title = "";
        MediaAttributes attributes;
        MediaFolderCategory category;

        internal PhotoFolder(PhotoManager owner, string path, MediaFolderCategory category, MediaAttributes attributes)
        {
            this.owner = owner;
            this.path = path;
            this.category = category;

            photos = new PhotoList(this);
            // Subscribing here makes any later change to the photo list reach photos_ItemChanged
            // for the folder's whole lifetime.
            photos.ItemChanged += new DataItemChangeEventHandler(photos_ItemChanged);

            // Readonly is always OR-ed in, whatever the caller passes: a caller that gives only
            // Shareable gets Shareable and Readonly.
            this.attributes = attributes | MediaAttributes.Readonly;
        }

        internal void Assign(int id)
        {
        }


        void photos_ItemChanged(object sender, DataItemChangeEventArgs e)
        {
            switch (e.Action)
            {
                case DataItemAction.Add:
                case DataItemAction.Remove:
                case DataItemAction.Reset:
                    // Only a folder already in the Done state is switched to modified; in any
                    // other state the event leaves the state as it is.
                    if (this.ItemState == DataItemState.Done) this.SetModified();
                    break;
            }

        }

        internal void ResetNewAdded()
        {
            // Only the NewAdded bit is cleared; every other attribute flag is kept.
            this.attributes &= ~MediaAttributes.NewAdded;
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
            get { return MediaFolderKind.Undefined; }
        }

        public MediaAttributes Attributes
        {
            get { return attributes; }
        }

        public PhotoList Items
        {
            get { return this.photos; }
        }

        IPhotoList IPhotoFolder.Items
        {
            get { return this.photos; }
        }

        #endregion

        #region ITitledObject Members

        object IObjectIdKeyDataItem.Id
        {
            get { return this.Id; }
        }

        public string Id
        {
            get { return ""; }
        }

        public string Title
        {
            // The title is taken from the last segment of the folder path at each read.
            get { return Path.GetFileName(path); }
            set
            {
                if (Title != value)
                {
                    title = value;
                }
            }
        }

        #endregion

        #region IMediaFolder Members

        public string Path
        {
            get { return path; }
        }

        #endregion

        #region IPhotoAlbum Members

        public event SyncItemCompletedHandler SyncItem
        {
            // The accessors store nothing, so handlers added to SyncItem are never kept or called.
            add { }
            remove { }
        }


        #endregion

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

        #region IMobileItemSync Members

        /// <summary>
        /// A folder in the Deleted state has its changes accepted at once; every other state is
        /// left for OnSaveCompleted. The step always reports success.
        /// </summary>
        protected virtual bool OnSaveWork(AsyncTask task, object userState)
        {
            switch (this.ItemState)
            {
                case DataItemState.Deleted:
                    this.AcceptChanges();
                    break;
            }

            return true;
        }

        private void OnSaveCompleted(object sender, SyncCompletedEventArgs e)
        {
            // A result other than Succeeded leaves the item state unchanged.
            if (e.Result == SyncResult.Succeeded) this.AcceptChanges();
        }

        public IAsyncTask Save(SyncItemCompletedHandler callback, object userState)
        {
            // The folder passes itself as the item, so the callback learns which folder finished
            // saving.
            SyncItemAsyncTask task = new SyncItemAsyncTask(OnSaveWork, null, OnSaveCompleted, userState, callback, this);
            task.Start();
            return task;
        }

        #endregion

        #region FolderRecord

        /// <summary>
        /// Plain record with three public fields that From sets together in one call.
        /// </summary>
        public class FolderRecord : DataRecord
        {
            public int id;
            public string title;
            public MediaFolderCategory category;

            public FolderRecord()
            {
            }

            public void From(int id, string title, MediaFolderCategory category)
            {
                this.id = id;
                this.title = title;
                this.category = category;
            }
        }
        #endregion
    }
}
