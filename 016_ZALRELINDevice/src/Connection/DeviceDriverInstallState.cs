namespace ZALRELIN.Device
{
	/// <summary>
	/// Whether a driver install for a USB device is running
	/// </summary>
	public enum DeviceDriverInstallState
	{
		None = 0,
		Installing,
		Installed,
		Failed,
	}
}
