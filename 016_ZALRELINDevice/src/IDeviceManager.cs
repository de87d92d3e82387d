using System;
using System.Runtime.InteropServices;

namespace ZALRELIN.Device
{
	/// <summary>
	/// IDeviceManager
	/// </summary>
	[Guid("11A39658-33DC-40B9-8846-868B6480A280")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IDeviceManager : IDeviceManagerEvents
	{
		/// <summary>
		/// A collection of <see cref="IMobileDevice"/> objects
		/// </summary>
		IDeviceCollect Devices { get; }

		/// <summary>
		/// Return the currently connecting device.
		/// </summary>
		IMobileDevice CurrentDevice { get; }
	}
}
