using System;

namespace ZALRELIN.Device.Interop
{
	/// <summary>
	/// Setup classes of the drivers a USB interface node can be bound to
	/// </summary>
	public static class DeviceClassGuids
	{
		/// <summary>
		/// libusb-win32 devices
		/// </summary>
		public static readonly Guid LibUSBClassId = new Guid("EB781AAF-9C70-4523-A5DF-642A87ECA567");

		/// <summary>
		/// Android USB devices (ADB / fastboot interfaces)
		/// </summary>
		public static readonly Guid AndroidUsbClassId = new Guid("3F966BD9-FA04-4EC5-991C-D326973B5128");
	}
}
