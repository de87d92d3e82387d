namespace ZALRELIN.Device.Interop
{
	/// <summary>
	/// Flags of the system's device manager (configuration manager) for device nodes
	/// </summary>
	public static class DeviceManager
	{
		/// <summary>
		/// Bits of IDeviceNodeInfo.Capacility: the node's driver may be updated / installed by the user.
		/// </summary>
		public const int CMSETCAPABILITIES_Upgradable = 0x0001;
		public const int CMSETCAPABILITIES_UserInstall = 0x0002;
	}
}
