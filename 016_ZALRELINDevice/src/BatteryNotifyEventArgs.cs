using System;

namespace ZALRELIN.Device
{
	/// <summary>
	/// Arguments of IDeviceInfo.BatteryNotification
	/// </summary>
	public class BatteryNotifyEventArgs : EventArgs
	{
		private readonly int level;
		private readonly BatteryStatus status;

		public BatteryNotifyEventArgs(int level, BatteryStatus status)
		{
			this.level = level;
			this.status = status;
		}

		/// <summary>
		/// Battery level, 100 is the maximum
		/// </summary>
		public int Level
		{
			get { return level; }
		}

		public BatteryStatus Status
		{
			get { return status; }
		}
	}
}
