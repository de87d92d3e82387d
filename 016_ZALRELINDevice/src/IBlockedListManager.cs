namespace ZALRELIN.Device
{
	/// <summary>
	/// Manager of the blocked numbers
	/// </summary>
	public interface IBlockedListManager : IMobileResManager, IMobilePrepareSaveSync
	{
		IBlockedCallList BlockedList { get; }
	}
}
