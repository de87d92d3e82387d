using System;
using System.Collections.Generic;

namespace ZALRELIN.Device
{
	/// <summary>
	/// A USB device node with its interface nodes, as a device source reports it
	/// </summary>
	public class DeviceNodeInfo : IDeviceNodeInfo
	{
		private readonly List<DeviceNodeInfo> interfaces = new List<DeviceNodeInfo>();

		public DeviceNodeInfo(string deviceId, int vid, int pid, string serialNumber)
		{
			DeviceId = deviceId;
			VID = vid;
			PID = pid;
			SerialNumber = serialNumber;
			IsAvailable = true;
		}

		public string DeviceId { get; private set; }
		public int VID { get; private set; }
		public int PID { get; private set; }
		public string SerialNumber { get; private set; }
		public int InterfaceClass { get; set; }
		public int InterfaceSubClass { get; set; }
		public int InterfaceProtocol { get; set; }
		public Guid ClassGuid { get; set; }
		public DeviceNodeStatus Status { get; set; }
		public int Capacility { get; set; }
		public USBDeviceSpeed DeviceSpeed { get; set; }

		/// <summary>
		/// Portable-device (WPD) path of the node and its USB address, where the source knows them
		/// </summary>
		public string WpdId { get; set; }
		public int Address { get; set; }

		/// <summary>
		/// Turns false when the source reports the node gone
		/// </summary>
		public bool IsAvailable { get; set; }

		/// <summary>
		/// Interface nodes of the device
		/// </summary>
		public IList<DeviceNodeInfo> Interfaces
		{
			get { return interfaces; }
		}

		/// <summary>
		/// Mass-storage interfaces (USB class 8) leave the list; true when there was one.
		/// </summary>
		public bool EjectUsbStor()
		{
			lock (interfaces)
			{
				return interfaces.RemoveAll(i => i.InterfaceClass == 8) > 0;
			}
		}
	}
}
