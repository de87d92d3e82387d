/*
 * Gives access to a backup device's wallpaper and sound settings. Each manager is created on first
 * request from the device passed to the constructor, and later requests return that same instance.
 */
using System;

namespace ZALRELIN.Device.Backup
{
	using DeviceConnection = ZALRELIN.Device.DeviceConnection;
	using Interop = ZALRELIN.Device.Interop;
	internal class DeviceSettingManager : IDeviceSettings
	{
		public DeviceSettingManager(BackupDevice device)
		{
			this.device = device;
		}

		#region - IDeviceSettings Members -
		public IBrightnessSetting BrightnessSetting
		{
			get { throw new NotImplementedException(); }
		}

		public IWallpaperSetting WallpapaperSetting
		{
			get
			{
				// The manager is built only on first access; later reads return the cached
				// manager, bound to the same device.
				if(this.wallpaperSettings == null)
				{
					this.wallpaperSettings = new WallpaperSettingManager(device);
				}
				return this.wallpaperSettings;
			}
		}

		public ISoundSetting SoundSetting
		{
			get
			{
				if(this.soundSettings == null)
				{
					this.soundSettings = new SoundSettingManager(device);
				}
				return this.soundSettings;
			}
		}

		public IDatetimeSetting DatetimeSetting
		{
			get { throw new NotImplementedException(); }
		}

		#endregion

		#region - Fields -
		/// <summary>
		/// Device passed to every setting manager this class creates.
		/// </summary>
		BackupDevice device;
		WallpaperSettingManager wallpaperSettings;
		SoundSettingManager soundSettings;

		#endregion				
	}
}
