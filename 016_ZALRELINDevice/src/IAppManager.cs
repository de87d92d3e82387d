namespace ZALRELIN.Device
{
	/// <summary>
	/// Application manager of a device
	/// </summary>
	public interface IAppManager : IMobileResManager, IMediaCapacitability
	{
		/// <summary>
		/// Applications installed on the device
		/// </summary>
		IAppItemList Applications { get; }

		/// <summary>
		/// Whether packages from outside the market may be installed
		/// </summary>
		bool IsAllowUnMarketInstall { get; }
	}
}
