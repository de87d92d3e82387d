using ZALRELIN.Conversion;

namespace ZALRELIN.Device.Backup
{
	/// <summary>
	/// The list of recordings that can be added to and summed by size.
	/// </summary>
	class RecordingList : ObjectKeyMediaList<RecordingMedia, IRecordingMedia>, IRecordingList
	{
		const string recordingsFolder = "Recordings";

		internal RecordingList(RecordingManager owner)
		{
			this.owner = owner;
		}

		public IRecordingMedia Add(string destFileName)
		{
			return Add(destFileName, MediaCategoryType.Default);
		}

		/// <summary>
		/// The category argument is not passed on; new recordings always use Default.
		/// </summary>
		public IRecordingMedia Add(string destFileName, MediaCategoryType category)
		{
			string fullName;
			// A bare file name goes under Recordings on the card root, with invalid characters
			// replaced; a path with a folder is kept as given.
			if (string.IsNullOrEmpty(System.IO.UnixPath.GetDirectoryName(destFileName)))
				fullName = System.IO.UnixPath.Combine(this.owner.Device.StorageInfos.Card.RootPath, System.IO.UnixPath.Combine(recordingsFolder, System.IO.PathUtils.ReplaceFileNameInvalidChars(destFileName)));
			else
				fullName = destFileName;
			// New Ids count up from maxId, which is first raised past the ids of the recordings
			// already in the list, including loaded ones.
			foreach (RecordingMedia existing in this)
				if ((long)existing.Id > maxId)
					maxId = (long)existing.Id;
			RecordingMedia media = new RecordingMedia(this.owner, ++maxId, fullName, MediaCategoryType.Default);

			this.Add(media);

			return media;
		}
		/// <summary>
		/// 总的大小
		/// </summary>
		public long TotalSize
		{
			// Walks every recording and adds up its Size; an empty list gives 0.
			get
			{
				long totalSize = 0;
				foreach (IRecordingMedia media in this)
					totalSize += media.Size;

				return totalSize;
			}
		}
		#region "Fields"

		RecordingManager owner;
		long maxId = 0;
		#endregion
	}
}
