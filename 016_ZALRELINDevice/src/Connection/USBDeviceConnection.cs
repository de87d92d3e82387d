using System;

namespace ZALRELIN.Device.Connection
{
	/// <summary>
	/// Connection to a device plugged by USB
	/// </summary>
	public class USBDeviceConnection : DeviceConnection
	{
		public USBDeviceConnection(USBDeviceBaseInfo baseInfo)
			: base(baseInfo, DeviceConnectionMode.Normal)
		{
		}

		public new USBDeviceBaseInfo DeviceInfo
		{
			get { return (USBDeviceBaseInfo)base.DeviceInfo; }
		}

		/// <summary>
		/// Called when a driver install for the device ended; true when the device can be used.
		/// </summary>
		public virtual bool DriverInitialize(IAsyncTaskExecution parentTask, bool installSuccess)
		{
			DeviceInfo.DriverInstallState = installSuccess ? DeviceDriverInstallState.Installed : DeviceDriverInstallState.Failed;
			if (Status == DeviceConnectionStatus.DriverInitializePending || Status == DeviceConnectionStatus.Installing)
			{
				Status = installSuccess ? DeviceConnectionStatus.Opened : DeviceConnectionStatus.ConnectFailed;
			}
			return installSuccess;
		}

		/// <summary>
		/// Waits while a driver install runs (timeout in ms, -1 for no limit); true when none runs.
		/// </summary>
		protected bool WaitDriverInstallDone(IAsyncTaskExecution task, int timeout)
		{
			DateTime start = DateTime.Now;
			while (DeviceInfo.DriverInstallState == DeviceDriverInstallState.Installing)
			{
				if (!task.CanContinue || (timeout >= 0 && (DateTime.Now - start).TotalMilliseconds > timeout) || !task.Sleep(200))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Ready once no driver install runs and the device node is still there.
		/// </summary>
		protected override bool DoWaitReady(IAsyncTaskExecution task, WaitReadyState expectState, IntPtr wndOwner, ConnectionOptions options)
		{
			return WaitDriverInstallDone(task, -1) && DeviceInfo.DeviceNode != null && DeviceInfo.DeviceNode.IsAvailable;
		}
	}
}
