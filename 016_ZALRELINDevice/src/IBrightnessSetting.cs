namespace ZALRELIN.Device
{
	/// <summary>
	/// Screen brightness setting of a device
	/// </summary>
	public interface IBrightnessSetting : IMobileResManager, IMobileSync, IMobileReadSync, IMobileWriteSync
	{
		/// <summary>
		/// Brightness level, 0 to 100
		/// </summary>
		int Brightness { get; set; }

		bool AutoBrightness { get; set; }
	}
}
