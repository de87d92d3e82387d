namespace ZALRELIN.Device
{
	/// <summary>
	/// USB bus speed of a device
	/// </summary>
	public enum USBDeviceSpeed
	{
		Unknown = 0,
		Low,
		Full,
		High,
		Super,
	}
}
