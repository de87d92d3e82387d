/*
 * Represents a favorites album in a backup's photo manager, backed by a FavoriteFolderRecord and
 * owning a FavoriteItemList of its entries. The id and folder properties read and write the record
 * directly. Thumbnail calls and saving do no work here, and AcceptChanges on the folder also
 * reaches its items.
 */
using System.Drawing;
using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup
{
    internal class FavoriteFolder : BaseFolder<FavoriteFolderRecord>, IFavoriteFolder
    {
        private PhotoManager owner;
        private FavoriteItemList items;

        public FavoriteFolder(PhotoManager owner)
        {
            this.owner = owner;
            items = new FavoriteItemList(this);
        }

        /// <summary>
        /// A record stored with SubClass None is changed to Ordinary before it is attached.
        /// </summary>
        public FavoriteFolder(PhotoManager owner, FavoriteFolderRecord record)  : this(owner)
        {
            if (record.SubClass == FavoriteSubClass.None)
            {
                record.SubClass = FavoriteSubClass.Ordinary;
            }

            Record = record;
        }

        #region IFavoriteFolder Members

        public object DefaultFolderId
        {
            get { return Record.DefaultFolderId; }
            // Null is ignored and leaves the stored id unchanged; any other value must be a boxed
            // long, or the unboxing cast throws.
            set
            {
                if (value != null)
                {
                    Record.DefaultFolderId = (long)value;
                }
            }
        }

        public FavoriteSubClass SubClass
        {
            get
            {
                return Record.SubClass;
            }

            set
            {
                Record.SubClass = value;
            }
        }
        #endregion

        #region IPhotoAlbum Members

        public object CoverMediaId
        {
            get { return Record.CoverMediaId; }
            // As with DefaultFolderId, the value must be a boxed long.
            set { Record.CoverMediaId = (long)value; }
        }

        public FavoriteItemList Items
        {
            get { return this.items; }
        }

        IFavoriteItems IFavoriteFolder.Items
        {
            get { return this.items; }
        }

        /// <summary>
        /// Both thumbnail calls return a DummyAsyncTask built with false instead of reading or
        /// writing an image.
        /// </summary>
        public IAsyncTask GetThumbnail(IFileConsumer storage, Size resolution, SyncCompletedHandler completed, object userState)
        {
            return new DummyAsyncTask(false, completed, userState);
        }

        public IAsyncTask SetThumbnail(IFileProvider provider, SyncCompletedHandler completed, object userState)
        {
            return new DummyAsyncTask(false, completed, userState);
        }
        #endregion

        /// <summary>
        /// Reports success without writing anything.
        /// </summary>
        protected override bool OnSaveWork(AsyncTask task, object userState)
        {
            return true;
        }

        protected override FileManager FileManager
        {
            get { return this.owner.Device.FileManager; }
        }

        /// <summary>
        /// Accepting the folder's changes also accepts those of its item list.
        /// </summary>
        public override void AcceptChanges()
        {
            base.AcceptChanges();

            this.items.AcceptChanges();
        }

        #region IObjectIdKeyDataItem Members

        public object Id
        {
            get
            {
                return Record.Id;
            }
            set
            {
                Record.Id = (long)value;
            }
        }
        #endregion
    }
}
