namespace ZALRELIN.Device
{
	/// <summary>
	/// Handler of IDeviceManagerEvents.DeviceInserted / DeviceRemoved
	/// </summary>
	public delegate void DeviceListChangedEventHandler(IMobileDevice device);
}
