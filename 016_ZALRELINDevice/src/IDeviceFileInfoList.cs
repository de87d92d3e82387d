/*
 * Declares the editable listing of a device directory: add files, folders or links, then look up
 * or remove entries, with change tracking from IDataItemList.
 */
using System.Collections;
using System.Runtime.CompilerServices;

namespace ZALRELIN.Device
{
	/// <summary>
	/// IDeviceFileInfoList
	/// </summary>
	public interface IDeviceFileInfoList : ICollection, IMobileListSync, IDataItemList
	{
		IDeviceFileInfo2 AddFile(string fileName);
		IDeviceDirectoryInfo AddDirectory(string directoryName);
		/// <summary>
		/// Returns the shared base type, not a file or folder type.
		/// </summary>
		IDeviceFileSystemInfo AddLink(string name, string target, FileSystemType fileType, FileLinkType linkType);

		IDeviceFileSystemInfo Find(string path);
		bool Contains(IDeviceFileSystemInfo value);
		void Clear();
		bool Remove(IDeviceFileSystemInfo value);
		void RemoveAt(int index);
		IDeviceFileSystemInfo this[int index] { get; }
	}
}
