using System.Collections.Generic;

namespace ZALRELIN.Device
{
	/// <summary>
	/// IDeviceDirectoryInfo
	/// </summary>
	public interface IDeviceDirectoryInfo : IDeviceFileSystemInfo, IMutableDirectoryInfo
	{
		/// <summary>
		/// List of the device directory
		/// </summary>
		IDeviceFileInfoList Contents { get; }
	}
}
