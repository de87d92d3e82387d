using System;

namespace ZALRELIN.Device
{
	/// <summary>
	/// Arguments of IDeviceConnection.BeginConnected and EndConnected
	/// </summary>
	public class DeviceConnectingEventArgs : EventArgs
	{
		private readonly IAsyncTaskExecution task;
		private readonly DeviceConnectionStatus status;
		private readonly bool cancelled;

		public DeviceConnectingEventArgs(IAsyncTaskExecution task, DeviceConnectionStatus status, bool cancelled)
		{
			this.task = task;
			this.status = status;
			this.cancelled = cancelled;
		}

		/// <summary>
		/// The connect task
		/// </summary>
		public IAsyncTaskExecution Task
		{
			get { return task; }
		}

		/// <summary>
		/// Status of the connection when the event was raised
		/// </summary>
		public DeviceConnectionStatus Status
		{
			get { return status; }
		}

		/// <summary>
		/// Whether the connect task was cancelled
		/// </summary>
		public bool Cancelled
		{
			get { return cancelled; }
		}
	}
}
