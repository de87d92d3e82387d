/*
 * Ringtone collection that adds new ringtones with fresh ids and reports the sum of their sizes.
 */
using System.IO;

namespace ZALRELIN.Device.Backup
{
	internal class RingtoneList : ObjectKeyMediaList<Ringtone, IRingtone>, IRingtoneList
	{
		#region - Constructors -
		internal RingtoneList(RingtoneManager owner)
		{
			this.owner = owner;
		}

		#endregion

		#region - Fields -
		const string ringTonesFolder = "Ringtones";
		RingtoneManager owner;
		long maxId;

		#endregion

		#region - IRingtoneList Members -
		public IRingtone Add(string destFileName)
		{
			return this.Add(destFileName, MediaCategoryType.None);
		}

		/// <summary>
		/// A bare file name has its invalid characters replaced and is placed under the Ringtones
		/// folder on the card root; a name that includes a directory is used as given. The new id
		/// is one more than the highest id in the list or any id issued before. For example, ids 3
		/// and 7 give 8, and after 8 is removed the next id is still 9.
		/// </summary>
		public IRingtone Add(string destFileName, MediaCategoryType category)
		{
			string fileName;
			if (string.IsNullOrEmpty(UnixPath.GetDirectoryName(destFileName)))
			{
				fileName = UnixPath.Combine(owner.Device.StorageInfos.Card.RootPath,
					UnixPath.Combine(ringTonesFolder, PathUtils.ReplaceFileNameInvalidChars(destFileName)));
			}
			else
			{
				fileName = destFileName;
			}

			foreach (Ringtone existing in this)
			{
				if ((long)existing.Id > maxId)
				{
					maxId = (long)existing.Id;
				}
			}
			Ringtone item = new Ringtone(owner, ++maxId, fileName, category);
			this.Add(item);
			return item;
		}

		public long TotalSize
		{
			get
			{
				long result = 0;
				foreach (IRingtone item in this)
				{
					result += item.Size;
				}
				return result;
			}
		}

		#endregion
	}
}
