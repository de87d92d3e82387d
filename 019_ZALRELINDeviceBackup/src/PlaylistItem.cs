/*
 * Wraps one playlist entry record, tying a media id and a sort order to the owning playlist; the
 * media object itself is attached separately through Media. Ids come from a counter shared by all
 * instances, so items created after loading get ids above every loaded one.
 */
using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup
{
    internal class PlaylistItem : DeviceObject<PlaylistItemRecord>, IPlaylistItem
    {
        private Playlist owner;
        private IPlayableMedia music;
        /// <summary>
        /// Shared by every playlist in the process, so ids handed out here never repeat within a
        /// run; it is raised to the highest id among loaded records.
        /// </summary>
        private static int maxId = 0;

        public PlaylistItem(Playlist owner, PlaylistItemRecord record)
        {
            this.owner = owner;
            Record = record;
            // The long record id is narrowed to int when it is stored in maxId.
            if (record.Id > PlaylistItem.maxId)
            {
                PlaylistItem.maxId = (int)record.Id;
            }
        }

        public PlaylistItem(Playlist owner, long mediaid)
        {
            this.owner = owner;
            Record.MediaId = mediaid;
            // Example: after loading records with ids 4 and 9, maxId is 9 and this item gets 10.
            Record.Id = ++PlaylistItem.maxId;
        }

        #region IPlaylistItem Members

        public object MediaId
        {
            get { return Record.MediaId; }
        }

        public int Order
        {
            get
            {
                return Record.Order;
            }

            set
            {
                Record.Order = value;
            }
        }
        #endregion

        #region IObjectIdKeyDataItem Members

        object IObjectIdKeyDataItem.Id
        {
            get { return Record.Id; }
        }

        #endregion

        #region IViewItem Members

        /// <summary>
        /// Narrows the record's long id to int for view use, while the object-typed interface Id
        /// returns the long itself.
        /// </summary>
        public int Id
        {
            get
            {
                return (int)Record.Id;
            }

            set
            {
                Record.Id = value;
            }
        }

        /// <summary>
        /// View-only flag that is not stored in the record.
        /// </summary>
        public bool Checked
        {
            get;
            set;
        }

        public IPlayableMedia Media
        {
            get
            {
                return music;
            }

            set
            {
                music = value;
            }
        }
        #endregion
    }
}
