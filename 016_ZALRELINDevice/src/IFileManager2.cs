using System;

namespace ZALRELIN.Device
{
    /// <summary>
	/// IFileManager2
	/// 
	/// <para />Obtain an IFileManager2 object from IMobileDevice.FileManager2 property.
	/// </summary>
	public interface IFileManager2 : IMobileResManager
	{
		/// <summary>
		/// File system path's utility methods
		/// </summary>
		IFileSystemPathUtils PathUtils { get; }
		
		/// <summary>
		/// Devices' drive list
		/// </summary>
		IDeviceDriveList Drives { get; }
		
		///<summary>
		/// Gets the <see cref="IDeviceFileInfoList"/> of dirctories and files matching a specified search pattern and search subdirectory option.
		///</summary>
		/// <param name="path">The path for searching</param>
		/// <param name="searchPattern">The search string to match against the names of files in path.</param>
		///<returns>ZALRELIN::Device::IDeviceFileInfoList</returns>
		///<seealso cref="ZALRELIN::Device::IFileManager2.GetContents(System.String,System.String)"/>
		IDeviceFileInfoList GetContents(string path, string searchPattern);
	}
}
