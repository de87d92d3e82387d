using System.ComponentModel;

namespace ZALRELIN.Device
{
	/// <summary>
	/// Arguments of IDeviceConnectionEvents.Shutdowning; a handler may cancel the shutdown
	/// </summary>
	public class DeviceShutdownEventArgs : CancelEventArgs
	{
		public DeviceShutdownEventArgs(DeviceShutdownKind kind)
		{
			Kind = kind;
		}

		public DeviceShutdownKind Kind { get; private set; }
	}
}
