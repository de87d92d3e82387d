using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace ZALRELIN.Device
{
	/// <summary>
	/// IDeviceCollect
	/// 
	/// <para />Collection of <see cref="IMobileDevice"/>
	/// </summary>
	[Guid("2DFAA780-EBC7-4BF3-A960-25C35D5C9DBC")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IDeviceCollect : ICollection<IMobileDevice>, ICollection
	{
		/// <summary>
		/// Device at index position
		/// </summary>
		IMobileDevice this[int index] { get; }
	}
}
