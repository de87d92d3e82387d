using System;
using System.IO;

namespace ZALRELIN.Device
{
	/// <summary>
	/// Media attributes enumeration
	/// </summary>
	[Flags]
	public enum MediaAttributes
	{
		/// <summary>
		///	Normal file. No attributes are set
		/// </summary>
		Normal				= 0x00,
		/// <summary>
		///	Temporary file. File system tries to keep all the data in memory for quicker access rather then flushing the data back to mass storage
		/// </summary>
		Temporary			= 0x01,
		/// <summary>
		///	Read-only file. Applications can read the file but cannot write to it or delete it
		/// </summary>
		ReadOnly			= 0x02,
		/// <summary>
		///	Hidden file. It is not to be included in an ordinary directory listing
		/// </summary>
		Hidden				= 0x04,
		/// <summary>
		///	System file. It is part of the operating system or is used exclusively by it
		/// </summary>
		System				= 0x08,
		/// <summary>
		///	File should be archived. Applications use this attribute to mark files for backup or removal
		/// </summary>
		Archive				= 0x10,
		// Members below merged from MediaAttributes.cs and the parts' spellings; aliases share a value.
		None = Normal, Readonly = ReadOnly,
		CanRemove = 0x20, CanRename = 0x40, CanModify = 0x80, CanAdd = 0x100, CanDelete = 0x200,
		CanAll = CanRemove | CanRename | CanModify | CanAdd | CanDelete,
		Removable = CanRemove, Editable = CanModify, Writable = CanModify, Deletable = CanDelete,
		NeedDaemonAdd = 0x400, NewAdded = 0x800, New = NewAdded, NewAdd = NewAdded,
		IsUploading = 0x1000, IsDeleteting = 0x2000, IsMovingPlace = 0x4000, CanParallelRead = 0x8000,
		Readable = 0x10000, Shareable = 0x20000, Protectable = 0x40000, Detachable = 0x80000,
		Transferabled = 0x100000, HeSupport = 0x200000, NormalLoad = 0x400000
	}

	/// <summary>
	/// File media used to operation on it, implemented by <see cref="ZALRELIN::Device::IMedia"/>, <see cref="ZALRELIN::Device::IMediaFolder"/>, <see cref="ZALRELIN::Device::IAttachment"/>, <see cref="ZALRELIN::Device::IOSAttachment"/>
	/// <para />Note: to get file stream by IFileMedia.Get method.
	/// </summary>
	public interface IFileMedia: IBaseMedia
	{
		/// <summary>
		/// File name
		/// </summary>
		string FileName { get; }

		/// <summary>
		/// File path
		/// </summary>
		string Path { get; }

		/// <summary>
		/// Extension
		/// </summary>
		string Extension { get; }

		/// <summary>
		/// MIME type
		/// </summary>
		string MimeType { get; }

		/// <summary>
		/// Store medium
		/// </summary>
		StoreMedium StoreMedium { get; }

		/// <summary>
		/// File attributes
		/// </summary>
		MediaAttributes Attributes { get; }

		/// <summary>
		/// Open file stream
		/// </summary>
		/// <param name="mode">FileStream open mode</param>
		/// <param name="options">FileStream option</param>
		/// <returns>A System.IO.Stream that represents the specified file stream.</returns>
		Stream Open(FileStreamAccess mode, FileOptions options);

		/// <summary>
		/// Get file and copy to a destination storage
		/// </summary>
		/// <param name="storage">Destination storage of file</param>
		/// <param name="completed">AsyncTask that completed</param>
		/// <param name="userState">Custom data</param>
		IAsyncTask Get(IFileConsumer storage, SyncCompletedHandler completed, object userState);

		/// <summary>
		/// Put file
		/// </summary>
		/// <param name="source">Source of file</param>
		/// <param name="completed">AsyncTask that completed</param>
		/// <param name="userState">Custom data</param>
		IAsyncTask Put(IFileProvider source, SyncCompletedHandler completed, object userState);
	}
}
