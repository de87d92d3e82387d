namespace ZALRELIN.Device
{
	/// <summary>
	/// A browser bookmark, bookmark folder or reading-list entry
	/// </summary>
	public interface IBookmark : IDataItem, IIntIdKeyDataItem, IMobileItemSync
	{
		/// <summary>
		/// Id of the folder holding the bookmark; 0 for none
		/// </summary>
		int ParentId { get; set; }
		string Title { get; set; }
		string Url { get; set; }
		BookmarkType Type { get; set; }
		BookmarkSpecialType SpecialType { get; set; }
		BookmarkKind Kind { get; set; }
		/// <summary>
		/// Number of entries of a folder
		/// </summary>
		int ChildrenCount { get; set; }
		/// <summary>
		/// Position inside the parent folder
		/// </summary>
		int Position { get; set; }
		/// <summary>
		/// Whether a reading-list entry has been read
		/// </summary>
		bool Read { get; set; }
	}
}
