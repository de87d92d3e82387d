using System;
using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup
{
    /// <summary>
    /// One playlist of the archive. Its entries' records are kept in its own record, so saving the
    /// playlists saves the entries too.
    /// </summary>
    internal class Playlist : BaseFolder<PlaylistRecord>, IPlaylist
    {
        private Playlists owner;
        private PlaylistItems items;

        public Playlist(Playlists owner, PlaylistRecord record)
            : base(record)
        {
            this.Init(owner);
        }

        public Playlist(Playlists owner, string name)
            : base(name, MediaFolderCategory.Custom)
        {
            this.Init(owner);
            Record.AddedTime = Record.ModifiedTime = DateTime.Now;
        }

        private void Init(Playlists owner)
        {
            this.owner = owner;
            this.items = new PlaylistItems(this);
            this.items.ItemChanged += (sender, e) => Record.Items = this.items.GetRecords<PlaylistItemRecord>();
        }

        protected override FileManager FileManager
        {
            get { return this.owner.Device.FileManager; }
        }

        public int Id
        {
            get { return (int)Record.Id; }
            set { Record.Id = value; }
        }

        object IObjectIdKeyDataItem.Id
        {
            get { return this.Id; }
        }

        public PlaylistType Type
        {
            get { return Record.Type; }
        }

        public object ParentId
        {
            get { return Record.ParentId; }
        }

        public int PlayOrder
        {
            get { return Record.PlayOrder; }
        }

        public byte[] SmartCriteria
        {
            get { return Record.SmartCriteria; }
        }

        public byte[] SmartInfo
        {
            get { return Record.SmartInfo; }
        }

        public bool IsSmart
        {
            get { return (Record.Type & PlaylistType.Smart) == PlaylistType.Smart; }
        }

        public DateTime AddedTime
        {
            get { return Record.AddedTime; }
        }

        public DateTime ModifiedTime
        {
            get { return Record.ModifiedTime; }
        }

        public PlaylistItems Items
        {
            get { return this.items; }
        }

        IPlaylistItems IPlaylist.Items
        {
            get { return this.items; }
        }
    }
}
