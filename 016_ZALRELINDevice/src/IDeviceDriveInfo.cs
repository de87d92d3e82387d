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
		USB,
		// Members below merged from StoreMedium.cs and the parts' spellings; aliases share a value.
		Unknown = -1,
		Memory = Flash, Phone = Flash, Device = Flash, Internal = Flash, InternalMemory = Flash, ReadWrite = Flash,
		SDCard = SD, Card = SD, StorageCard = SD,
		ExternalCard = 5, TF = ExternalCard, Removable = ExternalCard,
		BuiltinCard = 6, Fixed = BuiltinCard, Local = 7, Cloud = 8, Root = 9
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
