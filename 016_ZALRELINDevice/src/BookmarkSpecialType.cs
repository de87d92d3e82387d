namespace ZALRELIN.Device
{
	/// <summary>
	/// Folders that the browser itself keeps
	/// </summary>
	public enum BookmarkSpecialType
	{
		None = 0,
		Root = 1,
		BookmarksBar = 2,
		BookmarksMenu = 3,
		ReadingList = 4,
	}
}
