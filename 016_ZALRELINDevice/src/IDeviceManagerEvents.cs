/*
 * Declares the COM-visible events a device manager raises as devices connect, disconnect or become
 * current, with separate events for unsupported devices.
 */
using System;
using System.Runtime.InteropServices;

namespace ZALRELIN.Device
{
	/// <summary>
	/// IDeviceManagerEvents
	/// </summary>
	[Guid("A70F62B8-F499-47B9-AA7E-598FC6F0F706")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisible(true)]
	public interface IDeviceManagerEvents
	{
		/// <summary>
		/// Plain EventHandler with no device argument, so handlers read the new device from
		/// CurrentDevice.
		/// </summary>
		event EventHandler CurrentDeviceChanged;

		event DeviceListChangedEventHandler DeviceInserted;

		event DeviceListChangedEventHandler DeviceRemoved;

		/// <summary>
		/// UnsupportDeviceInserted 事件
		/// </summary>
		event UnsupportDeviceEventHandler UnsupportDeviceInserted;

		/// <summary>
		/// UnsupportDeviceRemoved 事件
		/// </summary>
		event UnsupportDeviceEventHandler UnsupportDeviceRemoved;
	}
}
