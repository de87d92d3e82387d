namespace ZALRELIN.Device
{
	/// <summary>
	/// Handler of IDeviceManagerEvents.UnsupportDeviceInserted / UnsupportDeviceRemoved
	/// </summary>
	public delegate void UnsupportDeviceEventHandler(IDeviceBaseInfo deviceInfo);
}
