namespace ZALRELIN.Device.Connection
{
	/// <summary>
	/// A device found on the network, from which a connection can be made
	/// </summary>
	public interface IWirelessConnectionInfo
	{
		string Id { get; }

		MobilePlatformID OSPlatform { get; }

		DeviceConnectionMode Mode { get; }

		/// <summary>
		/// Whether the connection is to this device
		/// </summary>
		bool IsEqual(IDeviceConnection connection);

		IDeviceConnection CreateConnection();
	}
}
