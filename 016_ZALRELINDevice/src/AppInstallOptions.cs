using System;

namespace ZALRELIN.Device
{
	/// <summary>
	/// Options of an application install; bit flags
	/// </summary>
	[Flags]
	public enum AppInstallOptions
	{
		None = 0,
		Overwrite = 1,
		AllowDowngrade = 2,
		ForceOverwrite = Overwrite | AllowDowngrade,
	}
}
