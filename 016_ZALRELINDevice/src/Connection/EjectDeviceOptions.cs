using System;

namespace ZALRELIN.Device
{
	/// <summary>
	/// Options of ejecting a device; bit flags
	/// </summary>
	[Flags]
	public enum EjectDeviceOptions
	{
		None = 0,
	}
}
