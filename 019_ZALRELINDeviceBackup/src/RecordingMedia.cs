/*
 * Represents one recording as a playable media item over RecordingMediaRecord, made either from a
 * stored record or as a new file with a given Id and full name, typed as Recording. Both
 * constructors derive StoreMedium from the owner device's storage and the item's Path, and
 * FileManager comes from the same device.
 */
using ZALRELIN.Device.Base;
using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup
{
	class RecordingMedia : PlayableMedia<RecordingMediaRecord>, IRecordingMedia
	{
		#region Constructor

		public RecordingMedia(RecordingManager owner, RecordingMediaRecord record)
		{
			this.owner = owner;
			this.Record = record;
			this.StoreMedium = Util.GetStoreMedium(owner.Device.StorageInfos, this.Path);
		}

		public RecordingMedia(RecordingManager owner, long id, string fullName, MediaCategoryType category) : base(fullName, category)
		{
			this.owner = owner;
			this.Id = id;
			this.MediaType = MediaType.Recording;

			this.StoreMedium = Util.GetStoreMedium(owner.Device.StorageInfos, this.Path);
		}

		public override void Assign(object source)
		{
			base.Assign(source);
		}
		#endregion

		#region PlayableMedia<RecordingMediaRecord> Members

		public override FileManager FileManager
		{
			get { return this.owner.Device.FileManager; }
		}

		#endregion

		#region "Private fields"

		RecordingManager owner = null;

		#endregion
	}
}
