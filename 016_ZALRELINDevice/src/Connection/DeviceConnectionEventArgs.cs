using System;

namespace ZALRELIN.Device
{
	/// <summary>
	/// Arguments of DeviceConnection.FinalConnection: the handler opens the session in the connect
	/// task and sets Status to Online when it succeeded.
	/// </summary>
	public class DeviceConnectionEventArgs : EventArgs
	{
		public DeviceConnectionEventArgs(IAsyncTaskExecution task, DeviceConnectionStatus status)
		{
			Task = task;
			Status = status;
		}

		public IAsyncTaskExecution Task { get; private set; }

		public DeviceConnectionStatus Status { get; set; }
	}

	public delegate void DeviceConnectionEventHandler(object sender, DeviceConnectionEventArgs e);

	/// <summary>
	/// Handler of ConnectionHub.ConnectionRemoved
	/// </summary>
	public delegate void DeviceConnectionChangedEventHandler(IDeviceConnection connection);
}
