using System.Collections.Generic;

namespace ZALRELIN.Device
{
	/// <summary>
	/// List of the applications of a device
	/// </summary>
	public interface IAppItemList : IMobileList<IDeviceAppItem>, IMobileListSync, IMobileSync, IMobileReadSync, IMobileWriteSync, IDataItemList, IEnumerable<IDeviceAppItem>
	{
		/// <summary>
		/// Add an application item for the given package file
		/// </summary>
		IDeviceAppItem Add(string fileName);

		/// <summary>
		/// Whether the package given by source is installed already
		/// </summary>
		bool IsInstalled(IFileProvider source);

		/// <summary>
		/// Find an application by package name; null if there is none
		/// </summary>
		IDeviceAppItem Find(string packageName);
	}
}
