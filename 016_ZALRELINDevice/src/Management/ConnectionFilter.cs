namespace ZALRELIN.Device.Management
{
	/// <summary>
	/// Which platforms DeviceManager lists
	/// </summary>
	public static class ConnectionFilter
	{
		private static MobilePlatformID platformFilter = MobilePlatformID.All;

		/// <summary>
		/// Platforms listed, bit flags; All by default
		/// </summary>
		public static MobilePlatformID PlatformFilter
		{
			get { return platformFilter; }
			set { platformFilter = value; }
		}

		public static bool IsAccepted(IDeviceBaseInfo info)
		{
			return info != null && (platformFilter & info.OSPlatform) != 0;
		}
	}
}
