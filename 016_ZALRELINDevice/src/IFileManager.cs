using System.IO;
using System.Drawing;
using System.Security.Authentication;

namespace ZALRELIN.Device
{
	/// <summary>
	/// IFileManager
	/// </summary>
	public interface IFileManager : IMobileResManager
	{
		/// <summary>
		/// Put file into device
		/// </summary>
		/// <param name="deviceFile">The device's file.</param>
		/// <param name="sourceStream">The source stream of file</param>
		/// <param name="completed">The callback function while the put file is completed</param>
		/// <param name="userState">Custom data that can be accessed in SyncCompletedEventArgs.UserState of completed callback function</param>
		/// <returns>SyncTask instance</returns>
		IAsyncTask PutFile(string deviceFile, IFileProvider sourceStream, SyncCompletedHandler completed, object userState);

		/// <summary>
		/// Put file from device into source stream
		/// </summary>
		/// <param name="deviceFile">The device's file</param>
		/// <param name="destStream">The destination stream of file</param>
		/// <param name="completed">The callback function while the put file is completed</param>
		/// <param name="userState">Custom data that can be accessed in SyncCompletedEventArgs.UserState of completed callback function</param>
		/// <returns></returns>
		IAsyncTask GetFile(string deviceFile, IFileConsumer destStream, SyncCompletedHandler completed, object userState);

		/// <summary>
		/// Open file stream from device.
		/// </summary>
		/// <param name="deviceFile">The file path from device</param>
		/// <param name="mode">FileStream open mode</param>
		/// <param name="options">FileStream option</param>
		/// <returns>A System.IO.Stream that represents the specified file stream.</returns>
		Stream Open(string deviceFile, FileStreamAccess mode, FileOptions options);

		/// <summary>
		/// Delete a file
		/// </summary>
		/// <param name="path">File path</param>
		/// <returns>Return true if successfully, otherwise retun false</returns>
		bool Delete(string path);

		/// <summary>
		/// Rename a file
		/// </summary>
		/// <param name="ExistingFileName">Existing path of file that will be renamed</param>
		/// <param name="newFileName">Modified file path</param>
		/// <returns>Return true if successfully, otherwise retun false</returns>
		bool Rename(string ExistingFileName, string newFileName);

		/// <summary>
		/// Move a file
		/// </summary>
		/// <param name="srcFileName">Source file path</param>
		/// <param name="destFileName">Destination path</param>
		/// <param name="copy">True if copy only</param>
		/// <param name="completed">The callback function while the move file is completed</param>
		/// <param name="userState">Custom data that can be accessed in SyncCompletedEventArgs.UserState of completed callback function</param>
		/// <returns>Return true if successfully, otherwise retun false</returns>
		IAsyncTask MoveFile(string srcFileName, string destFileName, bool copy, SyncCompletedHandler completed, object userState);

		/// <summary>
		/// Get file size
		/// </summary>
		/// <param name="path">File path</param>
		/// <returns>File size</returns>
		long FileSize(string path);

		/// <summary>
		/// Create a directory
		/// </summary>
		/// <param name="path">Path of the directory</param>
		/// <returns>Return true if successfully, otherwise retun false</returns>
		bool CreateDirectory(string path);

		/// <summary>
		/// Delete a directory
		/// </summary>
		/// <param name="path">Path of the directory</param>
		/// <param name="recursive">True if recursive deleted only</param>
		/// <returns>Return true if successfully, otherwise retun false</returns>
		bool DeleteDirectory(string path, bool recursive);

		/// <summary>
		/// Check if the path is exists
		/// </summary>
		/// <param name="path">Path of the file or directory</param>
		/// <returns>Return true if file or directory is exists, otherwise retun false</returns>
		bool Exists(string path);

		/// <summary>
		/// Get file info
		/// </summary>
		/// <param name="path">Path of the file</param>
		/// <returns>Device file information</returns>
		IDeviceFileInfo GetFileInfo(string path);

		/// <summary>
		/// Get file hash
		/// 
		/// <para />Note: post Ios version 4.x.x supported.
		/// </summary>
		/// <param name="path">Path of the file</param>
		/// <param name="algoithmType">Hash algorithm method</param>
		/// <returns>Hash code</returns>
		string GetFileHash(string path, HashAlgorithmType algoithmType);

		/// <summary>
		/// Get all files from the directory
		/// </summary>
		/// <param name="path">Path of the directory</param>
		/// <returns>Device file information collection</returns>
		IDeviceFileInfo[] GetFiles(string path);

		/// <summary>
		/// Get all sub directories under the specified directory
		/// </summary>
		/// <param name="path">Path of the directory</param>
		/// <returns>Device file information collection</returns>
		IDeviceFileInfo[] GetDirectories(string path);

		/// <summary>
		/// Get all files and sub directories under the specified directory
		/// </summary>
		/// <param name="path">Path of the directory</param>
		/// <returns>Device file information collection</returns>
		IDeviceFileInfo[] GetFileAndDirectories(string path);

		/// <summary>
		/// Check if the specified path is directory
		/// </summary>
		/// <param name="path">Path of the directory</param>
		/// <returns>Return true if the path is a directory, otherwise retun false</returns>
		bool IsDirectory(string path);

		/// <summary>
		/// Get thumbnail
		/// </summary>
		/// <param name="storage"></param>
		/// <param name="deviceFile"></param>
		/// <param name="resolution"></param>
		/// <param name="completed"></param>
		/// <param name="userState"></param>
		IAsyncTask GetThumbnail(IFileConsumer storage, string deviceFile, Size resolution, SyncCompletedHandler completed, object userState);
		

		/// <summary>
		/// Search
		/// 
		/// <para />The callback function completed(AsyncTask's callback) provides full result of search operation, and the pageCompleted callback function call back when partial result was receievd. 
		///          The callback will be received asychronously. pageCompleted is optional.
		///          Or you can cancel search operation by AsyncTask.Cancel method.
		/// </summary>
		/// <param name="path">the path that search ,like "IPhone" WithExtension()= false -> "/RAM/Disk1/Media", WithExtension()=true ->"/RAM/Disk1/Media/IPhone.mp3"</param>
		/// <param name="key">like *.mpe or *.*</param>
		/// <param name="callback">callback function for all action</param>
		/// <param name="pageCompleted">custom callback function for every page(500 items)</param>
		/// <param name="userState">custom data</param>
		/// <returns>Return AsyncTask object for async search operation  which contains all file info </returns>		
		IAsyncTask Search(string path, string key, SyncCompletedHandler callback, SyncPageReadHandler pageCompleted, object userState);

		/// <summary>
		/// Device path
		/// </summary>
		/// <value>Invoke device path's methods like spliting path, getting directory name, etc..</value>
		IDevicePath Path { get; }
	}
}
