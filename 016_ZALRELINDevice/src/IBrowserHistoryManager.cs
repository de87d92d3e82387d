namespace ZALRELIN.Device
{
	/// <summary>
	/// Browser history manager
	/// </summary>
	public interface IBrowserHistoryManager : IMobileResManager, IMobilePrepareSaveSync, IMobileStatistics
	{
		IBrowserHistoryList Histories { get; }
	}
}
