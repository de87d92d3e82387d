namespace ZALRELIN.Device
{
	/// <summary>
	/// IPath
	/// </summary>
	public interface IDevicePath
	{
		/// <summary>
		/// Combine two paths
		/// </summary>
		/// <param name="path1"></param>
		/// <param name="path2"></param>
		string Combine(string path1, string path2);

		/// <summary>
		/// The device path directory separator
		/// </summary>
		char DirectorySeparatorChar { get; }
	}
}
