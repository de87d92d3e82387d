namespace ZALRELIN.Device
{
	/// <summary>
	/// Browser bookmark manager
	/// </summary>
	public interface IBrowserMarkManager : IMobileResManager, IMobilePrepareSaveSync, IMobileStatistics
	{
		IBookmarkList Bookmarks { get; }
	}
}
