using System;

namespace ZALRELIN.Device
{
	/// <summary>
	/// A USB device node (the device or one of its interfaces) as the system lists it
	/// </summary>
	public interface IDeviceNodeInfo
	{
		/// <summary>
		/// Instance path of the node
		/// </summary>
		string DeviceId { get; }

		int VID { get; }

		int PID { get; }

		string SerialNumber { get; }

		/// <summary>
		/// USB class, subclass and protocol of an interface node
		/// </summary>
		int InterfaceClass { get; }

		int InterfaceSubClass { get; }

		int InterfaceProtocol { get; }

		/// <summary>
		/// Setup class of the driver the node is bound to
		/// </summary>
		Guid ClassGuid { get; }

		DeviceNodeStatus Status { get; }

		/// <summary>
		/// Interop.DeviceManager.CMSETCAPABILITIES_* flags
		/// </summary>
		int Capacility { get; }

		USBDeviceSpeed DeviceSpeed { get; }

		/// <summary>
		/// Whether the node is still present
		/// </summary>
		bool IsAvailable { get; }

		/// <summary>
		/// Releases the device's USB mass-storage interface so the other interfaces can be used
		/// </summary>
		bool EjectUsbStor();
	}
}
