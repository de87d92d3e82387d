using System;
using System.Drawing;
using System.Xml.Serialization;

namespace ZALRELIN.Device
{
	/// <summary>
	/// Battery status of mobile devices
	/// </summary>
	public enum BatteryStatus
	{
		/// <summary>
		/// pluged but not charging
		/// </summary>
		ChargingNone = 0,

		/// <summary>
		/// charging with USB2.0
		/// </summary>
		ChargingUSB = 1,

		/// <summary>
		/// charging with AC
		/// </summary>
		ChargingAC = 2,

		/// <summary>
		/// full pluged
		/// </summary>
		ChargingFull = 3,

		/// <summary>
		/// battery error
		/// </summary>
		ChargingError = 4,

		/// <summary>
		/// using battery
		/// </summary>
		ChargingUsing = 5,
	}

	/// <summary>
	/// IDeviceInfo
	/// 
	/// <para>Obtain an IDeviceInfo object by IDeviceInfoManager.DeviceInfo property</para>
	/// </summary>
	public interface IDeviceInfo : IMobileReadSync
	{
		/// <summary>
		/// Serial number of mobile device
		/// </summary>
		string SerialNumber { get; }

		/// <summary>
		/// BRI
		/// </summary>
		string Brand { get; }

		/// <summary>
		/// MFG
		/// </summary>
		string Manufacturer { get; }

		/// <summary>
		/// Model number
		/// </summary>
		string Model { get; }

		/// <summary>
		/// Platform type
		/// </summary>
		MobilePlatformID OSPlatform { get; }

		/// <summary>
		/// Localized device type, MacOSX = "iPhone" on iphone, "iPod" on ipod. Android = Brand + Model.
		/// </summary>
		string DisplayName { get; }

		/// <summary>
		/// Get or set custom device's name.
		/// </summary>
		string CustomName { get; set; }

		/// <summary>
		/// Get the device's carrier name
		/// </summary>
		string Carrier { get; }

		/// <summary>
		/// Get device's phone number
		/// </summary>
		string PhoneNumber { get; }

		/// <summary>
		/// Get device's WiFi MAC address
		/// </summary>
		string WiFiAddress { get; }

		/// <summary>
		/// Get GSM mobile IMEI (International Mobile Station Equipment Identity) exists only for GSM mobile
		/// </summary>
		string IMEI { get; }

		/// <summary>
		/// Get IMSI (International Mobile Subscriber Identity) exists only for GSM mobile
		/// </summary>
		string IMSI { get; }

		/// <summary>
		/// Get the version of the operating system as a string
		/// </summary>
		string OSVersion { get; }

		/// <summary>
		/// Get the version of the operating system as a Version object
		/// </summary>
		Version OSVersionCode { get; }

		/// <summary>
		/// Get platform version
		/// Firmware version on Samsung device, eg. "I9300XXUDND1".
		/// BUILD ID being displayed on Android, eg. MASTER.
		/// </summary>
		string FirmwareVersion { get; }

		/// <summary>
		/// Get the screen's resolution
		/// </summary>
		Size ScreenSize { get; }

		/// <summary>
		/// Language being used in the device on application runtime.
		/// </summary>
		string Language { get; }

		/// <summary>
		/// Country being used in the device on application runtime
		/// </summary>
		string Country { get; }

		/// <summary>
		/// Locale being used in the device on application runtime
		/// </summary>
		string Locale { get; }

		/// <summary>
		/// Bootloader version, empty string when failed to be obtained.
		/// </summary>
		string Bootloader { get; }

		/// <summary>
		/// Baseband version, empty string when failed to be obtained.
		/// </summary>
		string Baseband { get; }

		/// <summary>
		/// Battery level, 100 is the maximum. see BatteryStatus enum
		/// </summary>
		string BatteryLevel { get; }

		/// <summary>
		/// TimeZone name
		/// </summary>
		string TimeZone { get; }

		/// <summary>
		/// Battery status, see also BatteryStatus enum
		/// </summary>
		[XmlIgnore]
		BatteryStatus BatteryStatus { get;}

		/// <summary>
		/// Check whether the device had "su" command when it was routed.
		/// </summary>
		bool HasRoot { get; }

		// for xml load, serialization
		void LoadBaseInfo(IDeviceBaseInfo baseInfo);

		/// <summary>
		/// Device info dictionary
		/// </summary>
		[XmlIgnore]
		IDeviceInfoDictionary DeviceInfoDict { get; }

		/// <summary>
		/// Event raised when the RefreshAsync method completed.
		/// </summary>
		event SyncCompletedHandler Loaded;

		/// <summary>
		/// Event raised when some properties of the device changed
		/// </summary>
		event EventHandler Changed;

		/// <summary>
		/// Event raised when battery changed
		/// </summary>
		event BatteryNotifyEventHandler BatteryNotification;
	}
}
