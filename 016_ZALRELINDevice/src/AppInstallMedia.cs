namespace ZALRELIN.Device
{
	/// <summary>
	/// Where an application is installed
	/// </summary>
	public enum AppInstallMedia
	{
		Unknown = -1,
		/// <summary>
		/// Let the device choose
		/// </summary>
		Auto = 0,
		/// <summary>
		/// Internal memory
		/// </summary>
		Memory = 1,
		/// <summary>
		/// Storage card
		/// </summary>
		SD = 2,
	}
}
