namespace ZALRELIN.Device
{
	/// <summary>
	/// Handler of IDeviceInfo.BatteryNotification
	/// </summary>
	public delegate void BatteryNotifyEventHandler(object sender, BatteryNotifyEventArgs e);
}
