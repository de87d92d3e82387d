namespace ZALRELIN.Device
{
	/// <summary>
	/// Base information of a device plugged by USB
	/// </summary>
	public interface IUSBDeviceBaseInfo : IDeviceBaseInfo
	{
		IDeviceNodeInfo DeviceNode { get; }

		DeviceDriverInstallState DriverInstallState { get; }

		/// <summary>
		/// Whether the device has the interface its connection talks through (e.g. ADB), with a
		/// working driver or not
		/// </summary>
		bool ContainsExpertInterface();
	}
}
