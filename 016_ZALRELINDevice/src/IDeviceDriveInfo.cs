using System;

namespace ZALRELIN.Device
{
	/// <seealso cref="ZALRELIN::Device::IDeviceDriveInfo"/>
	public enum StoreMedium
	{
		///<summary>
		/// FLASH
		///</summary>
		Flash,

		///<summary>
		/// ROM
		///</summary>
		ROM,

		///<summary>
		/// RAM
		///</summary>
		RAM,

		///<summary>
		/// SD
		///</summary>
		SD,

		///<summary>
		/// External
		///</summary>
		[Obsolete("Use SD")]
		External = SD,

		///<summary>
		/// USB
		///</summary>
		USB
	}

	/// <summary>
	/// IDeviceDriveInfo
	/// </summary>
	public interface IDeviceDriveInfo : IDriveInfo
	{
		/// <summary>
		/// The medium of drive's file system
		/// </summary>
		StoreMedium StoreMedium { get; }

		/// <summary>
		/// Drive's Root directory
		/// </summary>
		/// <seealso cref="ZALRELIN::Device::IDeviceDriveInfo.RootDirectory"/>
		IDeviceDirectoryInfo RootDirectory { get; }
	}
}
