/*
 * Ringtone media item owned by a RingtoneManager. It is built either from a stored record or as a
 * new entry with an id, path and category. Both constructors derive the storage medium from the
 * owner device's storage info and the item path. File access goes through the owner device's
 * FileManager.
 */
using System;
using System.IO;

namespace ZALRELIN.Device.Backup
{
	using ZALRELIN.Device.Backup.Serialization;
	internal class Ringtone : PlayableMedia<RingtoneRecord>, IRingtone
	{
		#region - Constructors -
		public Ringtone(RingtoneManager owner, RingtoneRecord record)
		{
			this.owner = owner;
			this.Record = record;
			this.StoreMedium = Util.GetStoreMedium(owner.Device.StorageInfos, this.Path);
		}

		public Ringtone(RingtoneManager owner, long id, string fullName, MediaCategoryType category)
			: base(fullName, category)
		{
			this.owner = owner;
			this.Id = id;
			this.MediaType = MediaType.Ringtone;
			this.StoreMedium = Util.GetStoreMedium(owner.Device.StorageInfos, this.Path);
		}

		#endregion

		#region - Fields -
		RingtoneManager owner;

		#endregion

		#region - Methods -
		/// <summary>
		/// Copies the base fields first. The ringtone type and the UID are copied only when the
		/// source implements the matching interface; other sources leave them unchanged.
		/// </summary>
		public override void Assign(object source)
		{
			base.Assign(source);

			IRingtone srcItem = source as IRingtone;
			if (srcItem != null)
			{
				this.Record.Type = srcItem.Type;				
			}

			IStringUIDKeyDataItem idtSrcItem = source as IStringUIDKeyDataItem;
			if (idtSrcItem != null)
			{
				this.Record.UID = idtSrcItem.UID;
			}
		}
		#endregion

		#region - Propertys -
		public override FileManager FileManager
		{
			get { return owner.Device.FileManager; }
		}

		public RingtoneType Type
		{
			get { return this.Record.Type; }
			set { this.Record.Type = value; }
		}

		public string UID
		{
			get { return this.Record.UID; }
			set { this.Record.UID = value; }
		}

		#endregion
	}
}
