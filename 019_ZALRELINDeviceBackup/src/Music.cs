/*
 * Represents one audio file in the backup, either rebuilt from a stored AudioRecord or created new
 * with an id, a path and a category. Both constructors work out StoreMedium from the path using
 * the device's storage infos, and file access goes through the owner's device FileManager.
 */
using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup
{
    internal class Music : PlayableMedia<AudioRecord>, IAudio
    {
        MusicManager owner;

        public Music(MusicManager owner, AudioRecord record)
        {
            this.owner = owner;
            this.Record  = record;
            StoreMedium = Util.GetStoreMedium(owner.Device.StorageInfos, Path);
        }

        public Music(MusicManager owner, long id, string fullName, MediaCategoryType category) : base(fullName,category)
        {
            this.owner = owner;
            this.Id = id;
            this.MediaType = MediaType.Audio;
            StoreMedium = Util.GetStoreMedium(owner.Device.StorageInfos, Path);
        }

        public override FileManager FileManager
        {
            get
            {
                return owner.Device.FileManager;
            }
        }
    }
}
