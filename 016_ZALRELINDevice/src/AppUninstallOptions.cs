using System;

namespace ZALRELIN.Device
{
	/// <summary>
	/// Options of an application uninstall; bit flags
	/// </summary>
	[Flags]
	public enum AppUninstallOptions
	{
		None = 0,
		/// <summary>
		/// Keep the application's data and cache
		/// </summary>
		KeepData = 1,
	}
}
