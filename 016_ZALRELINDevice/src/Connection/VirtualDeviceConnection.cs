namespace ZALRELIN.Device.Connection
{
	/// <summary>
	/// Connection to something that stands for a device without being one (a backup archive ...)
	/// </summary>
	public class VirtualDeviceConnection : DeviceConnection
	{
		public VirtualDeviceConnection(DeviceBaseInfo baseInfo, DeviceConnectionMode mode)
			: base(baseInfo, mode)
		{
		}
	}
}
