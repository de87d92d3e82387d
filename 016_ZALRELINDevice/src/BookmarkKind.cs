namespace ZALRELIN.Device
{
	/// <summary>
	/// Browser that a bookmark belongs to
	/// </summary>
	public enum BookmarkKind
	{
		Safari = 0,
		Other = 1,
	}
}
