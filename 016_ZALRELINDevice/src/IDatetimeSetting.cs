using System;

namespace ZALRELIN.Device
{
	/// <summary>
	/// IDatetimeSetting

	/// </summary>
	public interface IDatetimeSetting : IMobileReadSync
	{
		/// <summary>
		/// Date format of the device
		/// </summary>
		string Format { get; set; }

		/// <summary>
		/// Date and time of the device, will be set failed if UseNetwork is enabled
		/// </summary>
		DateTime Time { get; set; }

		/// <summary>
		/// Use netwrokd time or not
		/// </summary>
		bool UseNetworkTime { get; set; }
	}
}
