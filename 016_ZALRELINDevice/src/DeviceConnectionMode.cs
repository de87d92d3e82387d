namespace ZALRELIN.Device
{
	/// <summary>
	/// Way a connection talks to its device
	/// </summary>
	public enum DeviceConnectionMode
	{
		Normal = 0,
		ADB,
		MTP,
		AppMode,
		LANService,
		Backup,
		Restore,
	}
}
