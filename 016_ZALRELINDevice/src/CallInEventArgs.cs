using System;

namespace ZALRELIN.Device
{
	/// <summary>
	/// Arguments of ICallManager.CallInNotification: the number that is calling.
	/// </summary>
	public class CallInEventArgs : EventArgs
	{
		private readonly string number;

		public CallInEventArgs(string number)
		{
			this.number = number;
		}

		/// <summary>
		/// Phone number of the incoming call
		/// </summary>
		public string Number
		{
			get { return number; }
		}
	}
}
