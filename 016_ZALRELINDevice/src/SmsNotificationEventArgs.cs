using System;

namespace ZALRELIN.Device
{
	/// <summary>
	/// Arguments of ISmsManager.SmsNotification: the message that arrived.
	/// </summary>
	public class SmsNotificationEventArgs : EventArgs
	{
		private readonly ISmsItem item;

		public SmsNotificationEventArgs(ISmsItem item)
		{
			this.item = item;
		}

		public ISmsItem Item
		{
			get { return item; }
		}
	}
}
