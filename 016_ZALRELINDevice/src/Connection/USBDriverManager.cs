using System;
using System.Collections.Generic;

namespace ZALRELIN.Device.Connection
{
	/// <summary>
	/// Catalogue of the device models met: DeviceManager records the base information of every
	/// device listed, so a later connection to the same model (e.g. over Wi-Fi) finds its names.
	/// </summary>
	public static class USBDriverManager
	{
		private static readonly List<DeviceBaseInfo> models = new List<DeviceBaseInfo>();

		/// <summary>
		/// Records a model; a model recorded already is replaced.
		/// </summary>
		public static void AddDeviceInfo(DeviceBaseInfo info)
		{
			if (info == null || string.IsNullOrEmpty(info.Model))
			{
				return;
			}
			lock (models)
			{
				models.RemoveAll(m => IsModel(m, info.Manufacturer, info.Model));
				models.Add(info);
			}
		}

		/// <summary>
		/// The recorded model (case-insensitive manufacturer and model), or null
		/// </summary>
		public static DeviceBaseInfo FindDeviceInfoByModel(string manufacturer, string model)
		{
			lock (models)
			{
				return models.Find(m => IsModel(m, manufacturer, model));
			}
		}

		private static bool IsModel(DeviceBaseInfo info, string manufacturer, string model)
		{
			return string.Equals(info.Manufacturer ?? string.Empty, manufacturer ?? string.Empty, StringComparison.OrdinalIgnoreCase)
				&& string.Equals(info.Model, model, StringComparison.OrdinalIgnoreCase);
		}
	}
}
