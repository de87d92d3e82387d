namespace ZALRELIN.Device
{
	/// <summary>
	/// Handler of IDeviceConnection.BeginConnected and EndConnected
	/// </summary>
	public delegate void DeviceConnectingEventHandler(object sender, DeviceConnectingEventArgs e);
}
