/*
 * Loads and saves all playlists of a backup as the Playlist.list plist through the device's
 * FileManager. Loading rebuilds the list from the stored records, attaches each record's items,
 * and accepts changes so loaded data starts out unmodified. Saving writes every playlist record
 * back and accepts changes only when the write succeeds. New playlists receive ids above the
 * highest one loaded.
 */
using ZALRELIN.Device.Backup.Serialization;
using ZALRELIN.Device.Base;

namespace ZALRELIN.Device.Backup
{
    internal class Playlists : ReadWriteSyncItemList<Playlist, IPlaylist>, IPlaylists
    {
        private const string PlayListName = "Playlist.list";
        private BackupDevice device;
        /// <summary>
        /// Starts at 0 and is raised by loaded playlists, so a new playlist gets an id above any
        /// already loaded.
        /// </summary>
        private int maxId = 0;

        internal Playlists(BackupDevice device)
        {
            this.device = device;
        }

        internal BackupDevice Device
        {
            get { return this.device; }
        }

        protected override bool OnLoad(AsyncTask task, object userState)
        {
            this.ListClear();

            PlaylistContent content = device.FileManager.LoadPList<PlaylistContent>(PlayListName);

            // A null result leaves the list empty, and the load still counts as successful.
            if (content != null)
            {
                foreach(PlaylistRecord record in content.Playlists)
                {
                    var playlist = new Playlist(this, record);

                    this.ListAdd(playlist);
                    if (playlist.Id > this.maxId)
                    {
                        this.maxId = playlist.Id;
                    }
                    // The playlist is accepted before its items are attached; each item is then
                    // added with ListAdd and accepted on its own.
                    playlist.AcceptChanges();

                    foreach(PlaylistItemRecord item in record.Items)
                    {
                        var playlistItem = new PlaylistItem(playlist, item);

                        playlist.Items.ListAdd(playlistItem);
                        playlistItem.AcceptChanges();
                    }
                }
            }

            return true;
        }

        protected override bool OnSave(AsyncTask task, object userState)
        {
            var content = new PlaylistContent();
            content.Playlists = this.GetRecords<PlaylistRecord>();

            var saved = device.FileManager.SavePList(PlayListName, content);

            if (saved)
            {
                // Runs only after a successful write, so a failed save leaves the changes pending.
                this.AcceptChanges();
            }

            return saved;
        }

        #region IGenericDataMgr Members

        /// <summary>
        /// id must be a boxed int; a boxed long throws on the cast.
        /// </summary>
        IPlaylist IPlaylists.Find(object id)
        {
            return this.Find((int)id);
        }

        public Playlist Find(int id)
        {
            foreach (Playlist item in this)
            {
                if (item.Id == id)
                {
                    return item;
                }
            }

            return null;
        }

        public IPlaylist Add(string name)
        {
            var playlist = new Playlist(this, name);

            // Example: with loaded ids 2 and 5, maxId is 5 and this playlist gets 6.
            playlist.Id = ++this.maxId;
            base.Add(playlist);

            return playlist;
        }
        #endregion
    }
}
