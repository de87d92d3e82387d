using System;

namespace ZALRELIN.Device
{
	/// <summary>
	/// Shortcuts over connections: connecting without a window, and the services a device, its
	/// connection or a manager offers (IServiceProvider).
	/// </summary>
	public static class DeviceConnectionHelper
	{
		/// <summary>
		/// Connects fully, with no window for prompts.
		/// </summary>
		public static IAsyncTask BeginConnect(IDeviceConnection connection, SyncCompletedHandler completed, object userState)
		{
			return connection.BeginConnect(DeviceConnectionToStatus.Connected, IntPtr.Zero, ConnectionOptions.None, completed, userState);
		}

		/// <summary>
		/// source itself when it is a T, else the T its service provider (or its device's
		/// connection) offers; null when none.
		/// </summary>
		public static T GetService<T>(object source) where T : class
		{
			T result = source as T;
			if (result == null)
			{
				IServiceProvider provider = source as IServiceProvider;
				IMobileDevice device = source as IMobileDevice;
				if (provider == null && device != null)
				{
					provider = device.Connection as IServiceProvider;
				}
				if (provider != null)
				{
					result = provider.GetService(typeof(T)) as T;
				}
			}
			return result;
		}

		public static IWhatsappManager GetWhatsappManager(object source)
		{
			return GetService<IWhatsappManager>(source);
		}

		public static IViberManager GetViberManager(object source)
		{
			return GetService<IViberManager>(source);
		}

		public static IKikManager GetKikManager(object source)
		{
			return GetService<IKikManager>(source);
		}

		public static ILineManager GetLineManager(object source)
		{
			return GetService<ILineManager>(source);
		}
	}
}
