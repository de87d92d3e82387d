using System;
using System.IO;

namespace ZALRELIN.Device
{
	/// <summary>
	/// PhotoType 
	/// </summary>
	public enum IOSPhotoFileType
	{
		/// <summary>
		/// Unknown type
		/// </summary>
		Unknown = 0,
		/// <summary>
		/// jpg photo
		/// </summary>
		Original = 0x1,
		/// <summary>
		/// Image Adjustment file for edited photo
		/// </summary>
		Adjustment = 0x2,
		/// <summary>
		/// Header data for raw photo (.aae)
		/// </summary>
		RawHeader = 0x4,
		/// <summary>
		/// mov photo, eg. IMG_0036.MOV
		/// </summary>
		LivePhoto = 0x8,
		/// <summary>
		/// heic photo, eg. IMG_0036.HEIC
		/// </summary>
		HeifPhoto = 0x10,
		/// <summary>
		/// jpg & mov photo
		/// </summary>
		All = 0xFF,
		// Merged from IOSPhoto.cs.
		Live = LivePhoto, OriginalOrJPEG = 0x20, AdjustmentOrOriginal = 0x40
	}     
   
	/// <summary>
	/// Each member reuses a single-bit IOSPhotoFileType value, so states combine with bitwise OR.
	/// Live, HEIF and raw can appear together, and All (0xFF) is deliberately not mirrored.
	/// </summary>
	[Flags]
	public enum IOSPhotoStates
	{
		/// <summary>
		/// None is not zero here: it takes the Original bit (0x1), so a plain photo still has that
		/// bit set. A zero test on PhotoState never matches; test the individual bits instead.
		/// </summary>
		None = IOSPhotoFileType.Original,
		LivePhoto = IOSPhotoFileType.LivePhoto,
		HeifPhoto = IOSPhotoFileType.HeifPhoto,
		RawPhoto = IOSPhotoFileType.RawHeader,
		// Merged from IOSPhoto.cs.
		Adjustment = IOSPhotoFileType.Adjustment, Live = LivePhoto, HEIF = HeifPhoto, Raw = RawPhoto,
		HDR = 0x20, Portrait = 0x40, Favorited = 0x80, BurstCover = 0x100,
	}
	
	/// <summary>
	/// IIOSPhoto
	/// 
	/// <para />Note: not photo items got from aediageManager are NOT IIOSPhoto instances.
	/// </summary>
	public interface IIOSPhoto
	{
		/// <summary>
		/// Copies the photo's files into a directory rather than a single consumer. The other Get
		/// overload picks one file by IOSPhotoFileType.
		/// </summary>
		IAsyncTask Get(IMutableDirectoryInfo storage, SyncCompletedHandler completed, object userState);

		/// <summary>
		/// Get photo and copy to a destination storage
		/// </summary>
		/// <param name="storage">Destination storage of file</param>
		/// <param name="completed">AsyncTask that completed</param>
		/// <param name="userState">Custom data</param>
		/// <param name="photoType"></param> 
		IAsyncTask Get(IFileConsumer storage, IOSPhotoFileType photoType, SyncCompletedHandler completed, object userState);

		/// <summary>
		/// Open file stream
		/// </summary>
		/// <param name="mode">FileStream open mode</param>
		/// <param name="options">FileStream option</param>
		/// <param name="photoType"></param>
		/// <returns>A System.IO.Stream that represents the specified file stream.</returns>
		Stream Open(IOSPhotoFileType photoType, FileStreamAccess mode, FileOptions options);

		/// <summary>
		/// Get the specified the photo file by the photo type
		/// </summary>
		/// <param name="photoType"></param>
		/// <returns></returns>
		IFileProvider GetFile(IOSPhotoFileType photoType);

		/// <summary>
		/// Get the deivce's movie file name when the photo is a live photo
		/// </summary>
		string LivePhotoName { get; }

		/// <summary>
		/// Get the device's movie file path when the photo is a live photo
		/// </summary>
		string LivePhotoPath { get; }

		/// <summary>
		/// Get the device's adjustment file path when the photo was editted
		/// </summary>
		string AdjustmentPath { get; }

		/// <summary>
		/// Get the state of the photo
		/// </summary>
		IOSPhotoStates PhotoState { get; }

		/// <summary>
		/// Check whether the photo is a live photo (OBSOLETE: Use the PhotoState property instead)
		/// </summary>
		[Obsolete("Use PhotoState instead")]
		bool IsLivePhoto { get; }

		/// <summary>
		/// Check whether the photo is a heif photo (OBSOLETE: Use the PhotoState property instead)
		/// </summary>
		[Obsolete("Use PhotoState instead")]
		bool IsHeifPhoto { get; }

		/// <summary>
		/// Check whether the photo is a raw photo (OBSOLETE: Use the PhotoState property instead)
		/// </summary>
		[Obsolete("Use PhotoState instead")]
		bool IsRawPhoto { get; }

		/// <summary>
		/// Get the original file name of the device's photo
		/// </summary>
		string OriginalFileName { get; }

		/// <summary>
		/// Get the batch ID of the device's photo, the id is same when the photos were took by burst mode.
		/// </summary>
		string BurstId { get; }
	}
}
