using System;

namespace ZALRELIN.Device
{
	/// <summary>
	/// Options of BeginConnect; bit flags
	/// </summary>
	[Flags]
	public enum ConnectionOptions
	{
		None = 0,
	}
}
