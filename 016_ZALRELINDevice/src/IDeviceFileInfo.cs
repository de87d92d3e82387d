using System;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace ZALRELIN.Device
{
	/// <summary>
	/// File attribute
	/// </summary>
	[Flags]
	public enum FileAttribute
	{
		/// <summary>
		///	Normal file. No attributes are set
		/// </summary>
		Normal = 0x080, NORMAL = Normal,
		/// <summary>
		///	Read-only file. Applications can read the file but cannot write to it or delete it
		/// </summary>
		ReadOnly = 0x01,
		/// <summary>
		///	Hidden file. It is not to be included in an ordinary directory listing
		/// </summary>
		Hidden = 0x02,
		/// <summary>
		///	System file. It is part of the operating system or is used exclusively by it
		/// </summary>
		System = 0x04,
		/// <summary>
		///	Directory
		/// </summary>
		Directory = 0x10,
		/// <summary>
		///	File should be archived. Applications use this attribute to mark files for backup or removal
		/// </summary>
		Archive = 0x20,
		/// <summary>
		///	Temporary file. File system tries to keep all the data in memory for quicker access rather then flushing the data back to mass storage
		/// </summary>
		Temporary = 0x100,
		/// <summary>
		///	File is being used for sparse file data
		/// </summary>
		Sparse = 0x200,
		/// <summary>
		///	This attribute indicates a file that the operating system uses a part of, or uses exclusively
		/// </summary>
		LinkData = 0x2000,
		/// <summary>
		///	File that, by default, is not displayed to the user in the UI
		/// </summary>
		Excluded = 0x4000,		
	}

	/// <summary>
	/// File protocol types
	/// </summary>
	public enum FileSystemType
	{
		/// <summary>
		/// Invalid
		/// </summary>
		Invalid,
		/// <summary>
		/// Link
		/// </summary>		
		Link,
		/// <summary>
		/// Photos
		/// </summary>
		Photo = 0x05,
		/// <summary>
		/// Microsoft WMV Playlist (*.ZPL)
		/// </summary>
		ZPLPlaylist,
		/// <summary>
		/// Sonic Table of Content (*.TOC)
		/// </summary>
		TOCPlaylist,
		/// <summary>
		///  Microsoft Playlists (*.WPL)
		/// </summary>
		WPLPlaylist,	
		/// <summary>
		/// Schedules(calendars) (*.WCS)
		/// </summary>
		WCS,
		/// <summary>
		/// Tasks list (*.WTL)
		/// </summary>
		WTL,
		/// <summary>
		/// Samsung Playlists (*.PLA)
		/// </summary>
		PLAPlaylist,
		/// <summary>
		/// (*.FAV)
		/// </summary>
		FAV,
		/// <summary>
		/// Microsoft Playlists (*.M3U)
		/// </summary>
		M3UPlaylist,
		/// <summary>
		/// Media (MSC_ADD)
		/// </summary>
		MSC_ADD,
		/// <summary>
		/// Mtp System Object
		/// </summary>
		OTHERS,
		/// <summary>
		/// .lyr file
		/// </summary>
		LYR,
		/// <summary>
		/// .MPE
		/// </summary>
		MPE,
		/// <summary>
		/// .mid file
		/// </summary>
		MID,
		/// <summary>
		/// .aac file
		/// </summary>
		AAC,
		/// <summary>
		/// .3gpp file
		/// </summary>
		_3GPP,
		/// <summary>
		/// Sits right after _3GPP with no explicit value, so its number is one more than _3GPP's.
		/// Inserting a member above it shifts this value and every later one, including VCF through
		/// CAMERA_FIRMWARE.
		/// </summary>
		UNKOWN,
		/// <summary>
		/// Mac address book
		/// </summary>
		VCF,
		/// <summary>
		/// Mac Tasks
		/// </summary>
		VTD,
		/// <summary>
		/// Mac calendar
		/// </summary>
		VCS,
		/// <summary>
		/// Mac notes
		/// </summary>
		VNT,
		/// <summary>
		/// Mac bookmarks
		/// </summary>
		BOOKMARKS,
		/// <summary>
		/// Mac Email messages
		/// </summary>
		EMAIL,
		/// <summary>
		/// .3gpp file
		/// </summary>
		_3GPP2,
		/// <summary>
		/// Firmware for device
		/// </summary>
		FIRMWARE,
		/// <summary>
		/// Firmware for digital camera
		/// </summary>
		CAMERA_FIRMWARE,

		/// <summary>
		/// A plain file or a folder of a file system
		/// </summary>
		File,
		Folder,
		Directory = Folder
	}

	/// <summary>
	/// File link type
	/// </summary>
	[Flags]
	public enum FileLinkType
	{
		/// <summary>
		/// Hard link
		/// </summary>
		Hard = 0x01,
		/// <summary>
		/// Symbolic link
		/// </summary>
		Symbolic = 0x02,
	}

	/// <summary>
	/// IDeviceFileInfo
	/// </summary>
	public interface IDeviceFileInfo
	{
		#region Properties

		/// <summary>
		/// The name of the file or directory represented by the current System.IO.FileSystemInfo object. 
		/// <seealso cref="FileSystemInfo.Name"/>
		/// </summary>
		string Name { get; }

		/// <summary>
		/// The parent path of the file or directory represented by the current System.IO.FileSystemInfo object. 
		/// <seealso cref="FileSystemInfo.Name"/>
		/// </summary>
		string Path { get; }

		/// <summary>
		/// The size, in bytes, of the current file. 
		/// <seealso cref="FileInfo.Length"/>
		/// </summary>
		long Length { get; }

		/// <summary>
		/// The attributes of the current file.
		/// <seealso cref="FileSystemInfo.Attributes"/>
		/// </summary>
		FileAttribute FileAttributes { get; }

		/// <summary>
		/// Check if the current file is a directory
		/// </summary>
		/// <seealso cref="FileSystemInfo.Attributes"/>
		bool IsFolder { get; }

		/// <summary>
		/// The creation date and time of the current file or directory. 
		/// <seealso cref="FileSystemInfo.CreationTime"/>
		/// </summary>
		DateTime CreationTime { get; }

		/// <summary>
		/// The date and time the current file or directory was last written to.
		/// <seealso cref="FileSystemInfo.LastWriteTime"/>
		/// </summary>
		DateTime LastWriteTime { get; }

		/// <summary>
		/// The short name pathname. It is "Name" property if no beginning with 'transfere.!'
		/// 
		/// <para />Note it is just valid when enumerating a folder path by <see cref="IFileManager2"/>
		/// </summary>
		string ShortCutPath { get; }

		/// <summary>
		/// The directory that child node is folder or not.
		/// </summary>
		bool HasChildFolder { get; }

		/// <summary>
		/// The file type
		/// </summary>
		FileSystemType FileType { get; }
		#endregion
	}



	/// <summary>
	/// IDeviceFileInfo2
	/// </summary>
	public interface IDeviceFileInfo2 : IDeviceFileSystemInfo, IMutableFileInfo
	{
		/// <summary>
		/// Get file from device
		/// </summary>
		/// <param name="destination">Destination of file stream</param>
		/// <param name="completed">AsyncTask that completed</param>
		/// <param name="userState">Custom data</param>
		IAsyncTask Get(IFileConsumer destination, SyncCompletedHandler completed, object userState);

		/// <summary>
		/// Put file
		/// </summary>
		/// <param name="source">Source of file stream</param>
		/// <param name="completed">AsyncTask that completed</param>
		/// <param name="userState">Custom data</param>
		IAsyncTask Put(IFileProvider source, SyncCompletedHandler completed, object userState);

		/// <summary>
		/// Move file
		/// </summary>
		/// <param name="destFileName">destination </param>
		/// <param name="copy">copy or move</param>
		/// <param name="completed">AsyncTask that completed</param>
		/// <param name="userState">Custom data</param>
		IAsyncTask MoveTo(string destFileName, bool copy, SyncCompletedHandler completed, object userState);

		/// <summary>
		/// Get thumbnail
		/// </summary>
		/// <param name="storage"></param>
		/// <param name="resolution"></param>
		/// <param name="completed"></param>
		/// <param name="userState"></param>
		/// <returns></returns>
		IAsyncTask GetThumbnail(IFileConsumer storage, Size resolution, SyncCompletedHandler completed, object userState);
	}
}
