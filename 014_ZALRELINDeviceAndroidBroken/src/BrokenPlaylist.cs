/*
 * Keeps music playlists in memory. Playlists owns Playlist objects, and each Playlist owns a
 * PlaylistItems list whose entries refer to media by string id. Adding an item through
 * IPlaylistItems sets its playlist's need-save flag, and the playlist's save work commits only
 * while that flag is set. Batch save waits on each playlist's save in turn. Load clears the list
 * and commits under a lock while SyncState goes from Progress to Completed.
 */
using System;
using System.Drawing;

namespace ZALRELIN.Device.Android.Broken
{
    class Playlists : DataItemList<Playlist, IPlaylist>, IPlaylists
    {
        MusicManager owner;
        protected SyncState syncState;

        public Playlists(MusicManager owner)
        {
            this.owner = owner;
        }

        public MusicManager MusicManager { get { return owner; } }

        public SyncState SyncState { get { return syncState; } }

        public MobileSyncSupports SyncSupports { get { return MobileSyncSupports.Load | MobileSyncSupports.Save; } }

        /// <summary>
        /// The id is cast to string, so a non-string argument throws InvalidCastException.
        /// </summary>
        IPlaylist IPlaylists.Find(object id)
        {
            return Find((string)id);
        }

        /// <summary>
        /// Compares record ids with ordinal ==, and the first match wins. Playlists created by name
        /// start with a null id, so Find(null) returns the first of them.
        /// </summary>
        public Playlist Find(string id)
        {
            foreach (Playlist m in this)
            {
                if (m.Id == id)
                {
                    return m;
                }
            }
            return null;
        }
        public MobileSyncMethods SupportSyncMethods
        {
            get { return MobileSyncMethods.Default; }
        }

        /// <summary>
        /// An exact, case-sensitive title match returns the existing playlist instead of adding
        /// another. A new playlist is added and the list's changes are committed at once. The
        /// playlist's own need-save flag stays set until its save work runs.
        /// </summary>
        public IPlaylist Add(string name)
        {
            //Find the name
            foreach (Playlist item in this)
            {
                if (item.Title == name)
                {
                    return item;
                }
            }

            Playlist m = new Playlist(this, name);
            base.Add(m);
            base.AcceptChanges();
            return m;
        }

        /// <summary>
        /// Unlike Add(name), this creates an untitled playlist without a duplicate check and leaves
        /// the list's changes uncommitted.
        /// </summary>
        public IPlaylist Add()
        {
            Playlist m = new Playlist(this);
            base.Add(m);

            return m;
        }

        public IAsyncTask Save(SyncCompletedHandler allCompleted, SyncItemCompletedHandler itemCompleted, object userState)
        {
            return Save(allCompleted, userState);
        }

        public IAsyncTask Save(SyncCompletedHandler completed, object userState)
        {
            AsyncTask r = new AsyncTask(OnBatchSave, null, completed, userState);
            return r;
        }

        /// <summary>
        /// Saves playlists one after another and blocks on each task before the next. It returns
        /// true whatever the item results were.
        /// </summary>
        bool OnBatchSave(AsyncTask task, object userState)
        {
            foreach (Playlist item in this)
            {
                IAsyncTask subTask = item.Save(null, null);
                subTask.WaitDone();
            }

            return true;
        }

        /// <summary>
        /// After clearing, commits each remaining playlist and the list itself under a lock on the
        /// list. SyncState reads Progress during this step and Completed after it.
        /// </summary>
        protected bool OnLoadWork(AsyncTask task, object userState)
        {
            ListClear();
            this.syncState = SyncState.Progress;
            lock (this)
            {
                foreach (Playlist m in this)
                {
                    m.AcceptChanges();
                }
                AcceptChanges();
            }
            this.syncState = SyncState.Completed;
            return true;
        }

        public IAsyncTask Load(SyncCompletedHandler callback, object userState)
        {
            var task = new AsyncTask(OnLoadWork, null, callback, userState);
            return task;
        }
    }

    class Playlist : DataItem<Playlist.ListRecord>, IPlaylist
    {
        public class ListRecord : DataRecord
        {
            public string id;
            public string name;
        }

        PlaylistItems items;
        Playlists parent;
        /// <summary>
        /// Set by the named constructor and by setNeedSave, which PlaylistItems calls on every add.
        /// OnSaveWork clears it.
        /// </summary>
        bool mBneedSave = false;

        public Playlist(Playlists ower)
        {
            parent = ower;
            items = new PlaylistItems(this);
        }
        public Playlist(Playlists ower, string name)
        {
            parent = ower;
            items = new PlaylistItems(this);
            Record.id = null;
            Record.name = name;
            mBneedSave = true;
        }

        object IObjectIdKeyDataItem.Id
        {
            get { return this.Id; }
        }

        public string Id
        {
            get { return Record.id; }
            set { Record.id = value; }
        }

        public string Title
        {
            get { return Record.name; }
            set { Record.name = value; }
        }

        public MediaFolderKind Kind { get { return MediaFolderKind.Regular; } }

        public PlaylistType Type { get { return PlaylistType.Regular; } }

        public MediaAttributes Attributes { get { return MediaAttributes.Normal; } }

        public MediaFolderCategory Category { get { return MediaFolderCategory.Music; } } 


        IPlaylistItems IPlaylist.Items
        { get { return this.items; } }

        public PlaylistItems Items { get { return this.items; } }


        public IAsyncTask GetThumbnail(IFileConsumer storage, Size resolution, SyncCompletedHandler completed, object userState)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Commits only when the need-save flag is set, clearing the flag first. Otherwise nothing
        /// changes, and the work still returns true.
        /// </summary>
        protected virtual bool OnSaveWork(AsyncTask task, object userState)
        {
            if (mBneedSave)
            {
                mBneedSave = false;
                AcceptChanges();
            }
            return true;
        }

        /// <summary>
        /// On a Succeeded result AcceptChanges runs again, even when the work step did nothing.
        /// </summary>
        void OnSaveCompleted(object sender, SyncCompletedEventArgs e)
        {
            if (e.Result == SyncResult.Succeeded)
            {
                AcceptChanges();
            }
        }

        public IAsyncTask Save(SyncItemCompletedHandler callback, object userState)
        {
            SyncItemAsyncTask r = new SyncItemAsyncTask(OnSaveWork, null, OnSaveCompleted, userState, callback, this);
            return r;
        }


        public bool IsSmart
        {
            get { throw new NotSupportedException(); }
        }

        public bool IsFolder
        {
            get { throw new NotSupportedException(); }
        }

        public bool Shuffled { get { throw new NotSupportedException(); } }

        public bool ShuffleItems { get { throw new NotSupportedException(); } }

        public object ParentId { get { throw new NotSupportedException(); } }

        public int PlayOrder { get { throw new NotSupportedException(); } }

        public DateTime AddedTime { get { throw new NotSupportedException(); } }

        public DateTime ModifiedTime { get { throw new NotSupportedException(); } }

        public byte[] SmartCriteria { get { throw new NotSupportedException(); } }

        public byte[] SmartInfo { get { throw new NotSupportedException(); } }

        public bool IsAppleMusic { get { return false; } }

        public bool IsNeedSave
        {
            get
            {
                return mBneedSave;
            }
        }

        public void setNeedSave()
        {
            mBneedSave = true;
        }
    }

    class PlaylistItems : DataItemList<PlaylistItem, IPlaylistItem>, IPlaylistItems
    {
        private Playlist owner;

        public PlaylistItems(Playlist owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// The media id is cast to string, so a non-string id throws InvalidCastException. The same
        /// media may be added more than once, and the owner is flagged for saving.
        /// </summary>
        IPlaylistItem IPlaylistItems.Add(object mediaId)
        {
            string mid = (string)mediaId;
            PlaylistItem item = new PlaylistItem(mid);
            this.Add(item);
            if (!owner.IsNeedSave)
            {
                owner.setNeedSave();
            }

            return item;
        }

        /// <summary>
        /// item.Id is an int boxed for Equals, so only a boxed int of the same value matches. A
        /// long 5 or the string "5" does not match an item with id 5.
        /// </summary>
        public IPlaylistItem FindById(object id)
        {
            foreach (PlaylistItem item in this)
            {
                if (item.Id.Equals(id))
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Scans from the end, so when ids repeat the last match is removed, and at most one item
        /// goes per call. The comparison is the same boxed-int one as in FindById.
        /// </summary>
        public bool RemoveById(object id)
        {
            for (int i = (this.Count - 1); i >= 0; i--)
            {
                IPlaylistItem item = this[i];
                if (((IObjectIdKeyDataItem)item).Id.Equals(id))
                {
                    RemoveAt(i);
                    return true;
                }
            }
            return false;
        }

    }

    class PlaylistItem : DataItem<PlaylistItem.ItemRecord>, IPlaylistItem
    {
        public class ItemRecord : DataRecord
        {
            public int id;
            public int order = 0;
            public string mediaid;
        }

        IPlayableMedia music;

        public PlaylistItem(string mediaid)
        {
            Record.mediaid = mediaid;

            // Next() yields 0 to Int32.MaxValue - 1 from a generator seeded by a fresh Guid's
            // hash. Nothing here checks the result against ids already in the list.
            Record.id = new Random(Guid.NewGuid().GetHashCode()).Next();
        }

        public object MediaId { get { return Record.mediaid; } }

        public int Order
        {
            get { return Record.order; }
            set { Record.order = value; }
        }

        public bool Checked { get; set; }

        object IObjectIdKeyDataItem.Id { get { return Record.id; } }


        public int Id
        {
            get { return Record.id; }
            set { Record.id = value; }
        }


        public IPlayableMedia Media
        {
            get { return music; }
            set { music = value; }
        }

        public IAsyncTask Save(SyncItemCompletedHandler completed, object userState)
        {
            throw new NotSupportedException();
        }
    }
}
