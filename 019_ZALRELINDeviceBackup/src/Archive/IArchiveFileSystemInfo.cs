/*
 * Common members of the archive file and directory interfaces, which both extend it: naming,
 * timestamps, existence, depth and deletion.
 */
using System;

namespace ZALRELIN.Device.Backup.Archive
{
	public interface IArchiveFileSystemInfo
	{
		string Name { get; }
		string FullName { get; }
		string Extension { get; }
		DateTime CreationTime { get; set; }
		DateTime LastWriteTime { get; set; }
		FileSystemType FileType { get; }
		bool Exists { get; }
		int Depth { get; }
		void Delete();
	}
}
