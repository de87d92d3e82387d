using System;

namespace ZALRELIN.Device
{
	/// <summary>
	/// Connection events that IDeviceConnectionEventsPreventing holds back; bit flags
	/// </summary>
	[Flags]
	public enum PreventingEvents
	{
		None = 0,
		Connected = 0x01,
		DisConnected = 0x02,
		Losted = 0x04,
		All = Connected | DisConnected | Losted,
	}
}
