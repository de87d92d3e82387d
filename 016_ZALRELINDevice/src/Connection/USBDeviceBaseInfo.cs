using System;
using ZALRELIN.Device.Interop;

namespace ZALRELIN.Device
{
	/// <summary>
	/// Base information of a USB device: its node, and the interface its connection expects
	/// (for Android the ADB interface, USB class 0xFF, subclass 0x42, protocol 1).
	/// </summary>
	public class USBDeviceBaseInfo : DeviceBaseInfo, IUSBDeviceBaseInfo
	{
		private readonly DeviceNodeInfo deviceNode;
		private readonly string originalPSN;

		public USBDeviceBaseInfo(DeviceNodeInfo deviceNode, string manufacturer, string model, MobilePlatformID osPlatform)
			: base(deviceNode.DeviceId, deviceNode.SerialNumber, string.Empty, manufacturer, string.Empty, model, osPlatform, string.Empty, string.Empty, false)
		{
			this.deviceNode = deviceNode;
			this.originalPSN = deviceNode.SerialNumber;
			DriverInstallState = DeviceDriverInstallState.Installed;
			if (osPlatform == MobilePlatformID.Android)
			{
				ExpectClassGuid = DeviceClassGuids.AndroidUsbClassId;
				ExpectInterfaceClass = 0xFF;
				ExpectInterfaceSubClass = 0x42;
				ExpectInterfaceProtocol = 1;
			}
			else
			{
				ExpectInterfaceClass = -1;
			}
		}

		public DeviceNodeInfo DeviceNode
		{
			get { return deviceNode; }
		}

		IDeviceNodeInfo IUSBDeviceBaseInfo.DeviceNode
		{
			get { return deviceNode; }
		}

		/// <summary>
		/// Serial number the device was found with, before any fix of the PSN
		/// </summary>
		public string OriginalPSN
		{
			get { return originalPSN; }
		}

		public DeviceDriverInstallState DriverInstallState { get; set; }

		/// <summary>
		/// The device shows a portable-device (MTP) name
		/// </summary>
		public bool HasWpdName { get; set; }

		public Guid ExpectClassGuid { get; set; }

		/// <summary>
		/// USB class of the expected interface; -1 when the connection expects none
		/// </summary>
		public int ExpectInterfaceClass { get; set; }

		public int ExpectInterfaceSubClass { get; set; }

		public int ExpectInterfaceProtocol { get; set; }

		/// <summary>
		/// The expected interface node with a working driver, or null
		/// </summary>
		public IDeviceNodeInfo FindExpectInterface()
		{
			return Find(Guid.Empty, ExpectInterfaceClass, ExpectInterfaceSubClass, ExpectInterfaceProtocol, true);
		}

		/// <summary>
		/// A working interface node with these USB numbers (and driver class unless Guid.Empty), or null
		/// </summary>
		public IDeviceNodeInfo FindExpectInterface(Guid classGuid, int interfaceClass, int subClass, int protocol)
		{
			return Find(classGuid, interfaceClass, subClass, protocol, true);
		}

		/// <summary>
		/// The expected interface node bound to the expected driver class, whatever its state
		/// </summary>
		public IDeviceNodeInfo FindExpectInterfaceByClass()
		{
			return ExpectClassGuid == Guid.Empty ? null
				: Find(ExpectClassGuid, ExpectInterfaceClass, ExpectInterfaceSubClass, ExpectInterfaceProtocol, false);
		}

		public bool ContainsExpertInterface()
		{
			return Find(Guid.Empty, ExpectInterfaceClass, ExpectInterfaceSubClass, ExpectInterfaceProtocol, false) != null;
		}

		private IDeviceNodeInfo Find(Guid classGuid, int interfaceClass, int subClass, int protocol, bool working)
		{
			if (interfaceClass < 0 || deviceNode == null || !deviceNode.IsAvailable)
			{
				return null;
			}
			lock (deviceNode.Interfaces)
			{
				foreach (DeviceNodeInfo node in deviceNode.Interfaces)
				{
					if (node.InterfaceClass == interfaceClass && node.InterfaceSubClass == subClass && node.InterfaceProtocol == protocol
						&& (classGuid == Guid.Empty || node.ClassGuid == classGuid)
						&& (!working || node.Status == DeviceNodeStatus.Normal))
					{
						return node;
					}
				}
			}
			return null;
		}
	}
}
