using System;

namespace ZALRELIN.Device
{
	/// <summary>
	/// Arguments of IDeviceConnection.ConnectStepChanged
	/// </summary>
	public class ConnectionStepChangedEventArgs : EventArgs
	{
		private readonly ConnectionStep step;
		private readonly string name;
		private readonly string valueName;

		public ConnectionStepChangedEventArgs(ConnectionStep step, string name, string valueName)
		{
			this.step = step;
			this.name = name;
			this.valueName = valueName;
		}

		public ConnectionStep Step
		{
			get { return step; }
		}

		/// <summary>
		/// Name the connect task gave the step
		/// </summary>
		public string Name
		{
			get { return name; }
		}

		/// <summary>
		/// Extra value of the step, for the log; may be empty
		/// </summary>
		public string ValueName
		{
			get { return valueName; }
		}
	}
}
