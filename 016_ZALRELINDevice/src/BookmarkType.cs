namespace ZALRELIN.Device
{
	/// <summary>
	/// Type of a bookmark entry
	/// </summary>
	public enum BookmarkType
	{
		Bookmark = 0,
		Folder = 1,
		ReadingList = 2,
	}
}
