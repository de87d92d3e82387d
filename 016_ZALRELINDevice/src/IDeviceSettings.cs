namespace ZALRELIN.Device
{		
	/// <summary>
	/// IDeviceSettings
	/// </summary>
	public interface IDeviceSettings
	{
		/// <summary>
		/// Brightness value of the device
		/// </summary>
		IBrightnessSetting  BrightnessSetting { get; }

		/// <summary>
		/// Wallpaper value of the device
		/// </summary>
		IWallpaperSetting WallpapaperSetting { get; }

		/// <summary>
		/// Sound value of the device
		/// </summary>		
		ISoundSetting SoundSetting { get; }

		/// <summary>
		/// Date and time value of the device
		/// </summary>
		IDatetimeSetting DatetimeSetting { get; }
	}
}
