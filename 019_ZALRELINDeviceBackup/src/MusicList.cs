/*
 * Holds the backup's audio items and creates new ones with ids above any already in the list. Add
 * places a bare file name under the card's Music folder, while a path with a directory is kept
 * with its invalid characters replaced.
 */
using System.IO;
using ZALRELIN.IO;
using System.Ext;
using INT_TASK = ZALRELIN.Device.IAsyncTask;

using ZALRELIN.Tasks;
using ZALRELIN.Device.Base;
using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup
{
    internal class MusicList: ObjectKeyMediaList<Music, IAudio>, IAudioList
    {
        const string musicFolder="Music";
        private MusicManager owner;
        long maxId;

        internal MusicList(MusicManager owner)
        {
            this.owner = owner;
        }

        #region IMusicList Members

        public IAudio Add(string destFileName)
        {
            return Add(destFileName, MediaCategoryType.Audio);
        }

        public IAudio Add(string destFileName, MediaCategoryType category)
        {
            string fullName;
            // A name with no directory part, such as song.mp3, becomes <card root>/Music/song.mp3;
            // x/song.mp3 is used as given after cleanup.
            if (string.IsNullOrEmpty(UnixPath.GetDirectoryName(destFileName)))
            {
                fullName = UnixPath.Combine(
                    owner.Device.StorageInfos.Card.RootPath, 
                    UnixPath.Combine(musicFolder, destFileName.ReplaceFileNameInvalidChars()));
            }
            else
            {
                fullName = destFileName.ReplacePathInvalidChars();
            }
            // maxId is refreshed from the current items on every call; for example, items with ids
            // 3 and 7 give the new item id 8.
            foreach (Music existing in this)
            {
                if ((long)existing.Id > maxId)
                {
                    maxId = (long)existing.Id;
                }
            }
            Music multi = new Music(owner, ++maxId, fullName, MediaCategoryType.Audio);
            Add(multi);
            return multi;
        }

        public long TotalSize
        {
            get
            {
                // Sums Size over all items on each read; an empty list gives 0.
                long size = 0;
                foreach (IAudio audio in this)
                {
                    size += audio.Size;
                }
                return size;
            }
        }
        #endregion
    }
}
