using System.Collections.Generic;

namespace ZALRELIN.Device
{
	/// <summary>
	/// List of bookmarks
	/// </summary>
	public interface IBookmarkList : IMobileList<IBookmark>, IMobileListSync, IMobileSync, IMobileReadSync, IMobileWriteSync, IDataItemList, IEnumerable<IBookmark>
	{
		IBookmark Add(string title, string url, int parentid, BookmarkType type);

		IBookmark Find(int id);
	}
}
