/*
 * Keeps the entries of one playlist and marks that playlist modified when entries are added,
 * removed or changed after it has loaded. Entries can be added by media id, and found or removed
 * by their object id.
 */
using System;
using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup
{
    internal class PlaylistItems : DataItemList<PlaylistItem, IPlaylistItem>, IPlaylistItems
    {
        private Playlist owner;

        public PlaylistItems(Playlist owner)
        {
            this.owner = owner;
        }

        protected override void OnItemChanged(DataItemChangeEventArgs e)
        {
            base.OnItemChanged(e);

            switch (e.Action)
            {
                case DataItemAction.Add:
                case DataItemAction.Remove:
                case DataItemAction.Change:
                    // Changes made before the owner reaches LoadSuccess do not flag it, so a
                    // freshly loaded playlist is not reported as modified.
                    if (owner.ItemState == DataItemState.LoadSuccess)
                    {
                        owner.SetModified();
                    }
                    
                    break;
            }
        }

        #region IPlaylistItems Members

        /// <summary>
        /// mediaId must be a boxed long; the new item takes the next id from the shared counter.
        /// </summary>
        IPlaylistItem IPlaylistItems.Add(object mediaId)
        {
            var item = new PlaylistItem(owner, (long)mediaId);

            base.Add(item);

            return item;
        }

        public IPlaylistItem FindById(object id)
        {
            foreach(PlaylistItem item in this)
            {
                // Compares the object id with Equals, so an id of another boxed type with the same
                // number never matches.
                if (((IObjectIdKeyDataItem)item).Id.Equals(id))
                {
                    return item;
                }
            }

            return null;
        }

        /// <summary>
        /// Walks backward, so only the last matching item is removed, and the method returns right
        /// after that removal.
        /// </summary>
        public bool RemoveById(object id)
        {
            for (int i = this.Count - 1; i >= 0; --i)
            {
                IPlaylistItem item = this[i];

                if (((IObjectIdKeyDataItem)item).Id.Equals(id))
                {
                    this.RemoveAt(i);
                    return true;
                }
            }

            return false;
        }
        #endregion
    }
}
