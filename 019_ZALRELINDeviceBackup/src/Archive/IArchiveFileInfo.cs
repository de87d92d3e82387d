/*
 * Contract for an archive file: its size, its containing directory, and reading or writing it as a
 * stream.
 */
using System.IO;

namespace ZALRELIN.Device.Backup.Archive
{
	public interface IArchiveFileInfo : IArchiveFileSystemInfo
	{
		long Length { get; }
		string DirectoryName { get; }
		IArchiveDirectoryInfo Directory { get; }
		Stream OpenRead();
		Stream Create();
		void Create(Stream stream);
	}
}
