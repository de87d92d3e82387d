using System;

namespace ZALRELIN.Device
{
	/// <summary>
	/// What a connection knows of its device before it is connected
	/// </summary>
	public interface IDeviceBaseInfo
	{
		/// <summary>
		/// Id of the connection target (device path, address ...)
		/// </summary>
		string Id { get; }

		/// <summary>
		/// Serial number of the device
		/// </summary>
		string PSN { get; }

		string DisplayName { get; }

		string Manufacturer { get; }

		string Brand { get; }

		string Model { get; }

		MobilePlatformID OSPlatform { get; }

		Version OSVersion { get; }

		DeviceWorkingMode WorkingMode { get; }

		/// <summary>
		/// Raised when some of the information changed
		/// </summary>
		event EventHandler Changed;
	}
}
