/*
 * Contract for a directory inside a backup archive: parent navigation, child lookup by name, flat
 * or recursive listing, and creation.
 */
using System.IO;

namespace ZALRELIN.Device.Backup.Archive
{
	public interface IArchiveDirectoryInfo : IArchiveFileSystemInfo
	{
		IArchiveDirectoryInfo Parent { get; }
		IArchiveDirectoryInfo[] GetDirectories(SearchOption searchOption);
		IArchiveFileInfo[] GetFiles(SearchOption searchOption);
		IArchiveDirectoryInfo GetDirectoryInfo(string directoryName);
		IArchiveFileInfo GetFileInfo(string fileName);
		void Create();
	}
}
