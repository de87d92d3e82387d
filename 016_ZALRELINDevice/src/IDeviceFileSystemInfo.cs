namespace ZALRELIN.Device
{
	/// <summary>
	/// IDeviceFileSystemInfo
	/// </summary>
	public interface IDeviceFileSystemInfo : IDataItem, IFileSystemInfo, IMobileItemSync
	{
		/// <summary>
		/// Get or set the file's name
		/// </summary>
		/// <value>The file name per-se</value>
		string Name { get; set; }
	}
}
