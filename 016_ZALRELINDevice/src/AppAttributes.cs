using System;

namespace ZALRELIN.Device
{
	/// <summary>
	/// Attributes of an application; bit flags
	/// </summary>
	[Flags]
	public enum AppAttributes
	{
		None = 0x00,
		/// <summary>
		/// Application that ships with the system
		/// </summary>
		System = 0x01,
		/// <summary>
		/// Application that starts at boot
		/// </summary>
		Boot = 0x02,
	}
}
