namespace ZALRELIN.Device.Management
{
	/// <summary>
	/// Something that finds phones (a folder of stand-in phones, the adb server ...). It reports a
	/// phone arriving with DeviceManager.AddDevice(s) and leaving with DeviceManager.RemoveDevice(s),
	/// whenever it notices; Scan asks it to look now.
	/// </summary>
	public interface IDeviceSource
	{
		void Scan(IAsyncTaskExecution task);
	}
}
