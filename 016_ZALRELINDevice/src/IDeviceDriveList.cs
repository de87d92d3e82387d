using System.Collections;
using System.IO;
using ZALRELIN;

namespace ZALRELIN.Device
{
	/// <summary>
	/// IDeviceDriveList
	/// </summary>
	public interface IDeviceDriveList : ICollection, IMobileReadSync
	{
		/// <summary>
		/// Find drive which has the specified Path
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		IDeviceDriveInfo Find(string path);
		/// <summary>
		/// Check if a drive exists in the collection
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		bool Contains(IDeviceDriveInfo value);

		/// <summary>
		/// Drive at index position
		/// </summary>
		/// <value></value>
		IDeviceDriveInfo this[int index] { get; }
	}
}
