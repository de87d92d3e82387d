/*
 * Keeps the browser bookmarks of a backup device as a list persisted to a "Bookmark.list" plist
 * through the device's FileManager. BookmarkManager owns one BookmarkList and answers the
 * prepare-save protocol: a backup of this phone needs no work, a backup from another phone loads
 * the list unless it is already in sync, and a restore empties it first. BookmarkList loads every
 * stored record into a Bookmark wrapper, hands out new Ids above the largest one it has seen, and
 * accepts changes only after a successful save. Bookmark exposes each field of its BookmarkRecord
 * as a property.
 */
using System;

using ZALRELIN.Device.Backup.Serialization;
using ZALRELIN.Device.Base;
using ZALRELIN.Device.Events;

namespace ZALRELIN.Device.Backup
{
    class BookmarkManager : IBrowserMarkManager, IMobileResManager, IMobilePrepareSaveSync, IMobileStatistics
    {
        private BackupDevice device;

        private BookmarkList bookmarksList;

        public BookmarkManager(BackupDevice device)
        {
            this.device = device;
            this.bookmarksList = new BookmarkList(this);
        }

        #region IMobileDeviceComponent Members

        public BackupDevice Device
        {
            get { return device; }
        }
        #endregion

        #region IBrowserMarkManager Members

        /// <summary>
        /// Returns a dummy task whose handler chain starts with OnClear, because combined delegates
        /// run in the order they were added. When the chain is invoked, the list is already emptied
        /// and marked in sync before the caller's callback runs.
        /// </summary>
        public IAsyncTask ClearAll(SyncCompletedHandler callback, object userState)
        {
            SyncCompletedHandler handler = new SyncCompletedHandler(OnClear);
            handler += callback;

            return new DummyAsyncTask(true, handler, userState);
        }
        /// <summary>
        /// BackupThisPhone needs no work, and BackupOtherPhone loads the list only when its state
        /// is not already Sync. RestoreToPhone empties the list through ClearAll, and any other
        /// purpose throws ArgumentOutOfRangeException.
        /// </summary>
        public IAsyncTask PrepareSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
        {
            switch (purpose)
            {
                case PurposeOfPrepareSave.BackupThisPhone:
                    {
                        return new DummyAsyncTask(true, completed, userState);
                    }

                case PurposeOfPrepareSave.BackupOtherPhone:
                    {
                        if (bookmarksList.SyncState == SyncState.Sync)
                        {
                            return new DummyAsyncTask(true, completed, userState);
                        }

                        else
                        {
                            return bookmarksList.Load(completed, userState);
                        }     
                    }

                case PurposeOfPrepareSave.RestoreToPhone:
                    {
                        return ClearAll(completed, userState);
                    }

                default:
                    {
                        throw new ArgumentOutOfRangeException("Purpose");
                    }
            }
        }

        public IAsyncTask CheckSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
        {
            // Don't need to implement
            return null;
        }

        public IStatItem StatItem
        {
            get { return bookmarksList.StatItem; }
        }

        public IAsyncTask LoadStat(SyncCompletedHandler completed, object userState)
        {
            return bookmarksList.LoadStat(completed, userState);
        }
        #endregion

        #region SyncEventHandlers

        /// <summary>
        /// Empties the list and marks it Sync, so a later PrepareSave for another phone won't
        /// reload it, then bumps its version.
        /// </summary>
        private void OnClear(object sender, SyncCompletedEventArgs e)
        {
            bookmarksList.ListClear();

            bookmarksList.SyncState = SyncState.Sync;
            bookmarksList.IncVersion();
        }
        #endregion

        public IBookmarkList Bookmarks
        {
            get { return bookmarksList; }
        }
    }

    /// <summary>
    /// Wraps one BookmarkRecord: every property reads or writes the record directly, and
    /// FileManager comes from the owning device.
    /// </summary>
    class Bookmark : ThumbnailMedia<BookmarkRecord>, IBookmark
    {
        #region Construction & Destruction

        private BookmarkManager owner;

        public Bookmark(BookmarkManager owner, BookmarkRecord record)
            : base(record)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Builds a new bookmark on a fresh record. A parentid of 0 is not written, so ParentId
        /// keeps whatever value the new record starts with.
        /// </summary>
        public Bookmark(BookmarkManager owner, string title, string url, int parentid, BookmarkType type)
        {
            this.owner = owner;

            this.Record.Title = title;
            if (parentid != 0)
            {
                this.Record.ParentId = parentid;
            }
            this.Record.Url = url;
            this.Record.Type = type;
        }
        #endregion

        #region Assign members
        /// <summary>
        /// Copies the base data and then, when the source is an IBookmark, its title, URL, type,
        /// special type, kind, child count, position and read flag. Id and ParentId are not copied,
        /// so the target keeps its own.
        /// </summary>
        public override void Assign(object src)
        {
            base.Assign(src);

            IBookmark bookmark = src as IBookmark;
            if (bookmark != null)
            {
                this.Title = bookmark.Title;
                this.Url = bookmark.Url;
                this.Type = bookmark.Type;
                this.SpecialType = bookmark.SpecialType;
                this.Kind = bookmark.Kind;
                this.ChildrenCount = bookmark.ChildrenCount;
                this.Position = bookmark.Position;
                this.Read = bookmark.Read;
            }
        }
        #endregion

        public override FileManager FileManager
        {
            get { return owner.Device.FileManager; }
        }

        #region IBookmark Members

        public int Id
        {
            get { return Record.Id; }
            set { Record.Id = value; }
        }

        public int ParentId
        {
            get
            {
                return Record.ParentId;
            }
            set
            {
                Record.ParentId = value;
            }
        }

        public string Title
        {
            get { return Record.Title; }
            set { Record.Title = value; }
        }

        public string Url
        {
            get { return Record.Url; }
            set { Record.Url = value; }
        }

        public int ChildrenCount
        {
            get { return Record.ChildrenCount; }
            set { Record.ChildrenCount = value; }
        }

        public BookmarkType Type
        {
            get { return Record.Type; }
            set { Record.Type = value; }
        }

        public BookmarkSpecialType SpecialType
        {
            get { return Record.SpecialType; }
            set { Record.SpecialType = value; }
        }

        public BookmarkKind Kind
        {
            get { return Record.Kind; }
            set { Record.Kind = value; }
        }

        public int Position
        {
            get { return Record.Position; }
            set { Record.Position = value; }
        }

        public bool Read
        {
            get { return Record.Read; }
            set { Record.Read = value; }
        }
        #endregion
    }

    class BookmarkList : ReadWriteSyncItemList<Bookmark, IBookmark>, IBookmarkList
    {
        private BookmarkManager owner;

        #region Construction/destruction
        public BookmarkList(BookmarkManager manager)
        {
            this.owner = manager;
        }
        #endregion

        #region ReadSyncItemList members

        /// <summary>
        /// Writes all records as one plist. AcceptChanges runs only when the write succeeds, so
        /// after a failure the changes are left unaccepted.
        /// </summary>
        protected override bool OnSave(AsyncTask task, object userState)
        {
            BookmarkContent content = new BookmarkContent();

            content.Bookmarks = GetRecords<BookmarkRecord>();

            bool ret = owner.Device.FileManager.SavePList(BookmarkListName, content);
            
            if (ret)
            {
                AcceptChanges();
            }
            
            return ret;
        }

        /// <summary>
        /// Rebuilds the list from the file: it starts empty, wraps each stored record, raises maxId
        /// to the largest Id seen, and accepts each item as it is added. A null result from
        /// LoadPList leaves the list empty and still reports success.
        /// </summary>
        protected override bool OnLoad(AsyncTask task, object userState)
        {
            ListClear();

            BookmarkContent content = owner.Device.FileManager.LoadPList<BookmarkContent>(BookmarkListName);
            if (content != null)
            {
                Bookmark bookmark;
                foreach (BookmarkRecord record in content.Bookmarks)
                {
                    bookmark = new Bookmark(owner, record);
                    if (bookmark.Id > maxId)
                    {
                        maxId = bookmark.Id;
                    }
                    ListAdd(bookmark);
                    bookmark.AcceptChanges();
                }
            }
            return true;
        }
        #endregion

        #region IBookmarkList Members
        /// <summary>
        /// Gives the new bookmark the next Id above maxId. With loaded Ids 3, 7 and 5, maxId is 7,
        /// so this Add gets 8 and the one after gets 9.
        /// </summary>
        public IBookmark Add(string title, string url, int parentid, BookmarkType type)
        {
            Bookmark obj = new Bookmark(owner, title, url, parentid, type);

            obj.Id = ++maxId;

            Add(obj);

            return obj;
        }

        /// <summary>
        /// Linear search by Id that returns the first match, or null when no bookmark has that Id.
        /// </summary>
        public IBookmark Find(int id)
        {
            foreach (IBookmark bookmark in this)
            {
                if (bookmark.Id == id)
                {
                    return bookmark;
                }
            }

            return null;
        }

        #endregion

        private const string BookmarkListName = "Bookmark.list";

        /// <summary>
        /// Largest Id loaded or handed out so far; it only ever grows.
        /// </summary>
        private int maxId;
    }
}
