using System;
using System.Drawing;
using PhoneStandIn;

namespace ZALRELIN.Device.IOS
{
    /// <summary>
    /// What an iPhone or iPad tells of itself: name, model, iOS version and serial (its UDID, also
    /// as DeviceInfoDict["UniqueDeviceID"]). Read from the phone when asked.
    /// </summary>
    public class IOSDeviceInfo : IDeviceInfo
    {
        private readonly StandInPhone phone;
        private readonly DeviceInfoDictionary dict = new DeviceInfoDictionary();

        public IOSDeviceInfo(StandInPhone phone)
        {
            this.phone = phone;
            dict["UniqueDeviceID"] = phone.Serial;
        }

        public string SerialNumber { get { return phone.Serial; } }
        public string Brand { get { return "Apple"; } }
        public string Manufacturer { get { return "Apple"; } }
        public string Model { get { return phone.Model; } }
        public MobilePlatformID OSPlatform { get { return MobilePlatformID.iOS; } }
        public string DisplayName { get { return string.IsNullOrEmpty(CustomName) ? phone.Name : CustomName; } }
        public string CustomName { get; set; }
        public string Carrier { get { return string.Empty; } }
        public string PhoneNumber { get { return string.Empty; } }
        public string WiFiAddress { get { return string.Empty; } }
        public string IMEI { get { return string.Empty; } }
        public string IMSI { get { return string.Empty; } }
        public string OSVersion { get { return phone.Version; } }

        public Version OSVersionCode
        {
            get
            {
                Version version;
                return Version.TryParse(phone.Version, out version) ? version : new Version(0, 0);
            }
        }

        public string FirmwareVersion { get { return phone.Version; } }
        public Size ScreenSize { get { return Size.Empty; } }
        public string Language { get { return string.Empty; } }
        public string Country { get { return string.Empty; } }
        public string Locale { get { return string.Empty; } }
        public string Bootloader { get { return string.Empty; } }
        public string Baseband { get { return string.Empty; } }
        public string BatteryLevel { get { return string.Empty; } }
        public string TimeZone { get { return string.Empty; } }
        public BatteryStatus BatteryStatus { get { return BatteryStatus.ChargingUSB; } }
        public bool HasRoot { get { return false; } }
        public IDeviceInfoDictionary DeviceInfoDict { get { return dict; } }

        public SyncState SyncState { get { return SyncState.Loaded; } }
        public int SyncVersion { get { return 1; } }
        public MobileSyncSupports SyncSupports { get { return MobileSyncSupports.Load; } }

        /// <summary>
        /// The values are read from the phone when asked, so a load has nothing left to do.
        /// </summary>
        public IAsyncTask Load(SyncCompletedHandler completed, object userState)
        {
            return new DummyAsyncTask(true, completed, userState);
        }

        public void LoadBaseInfo(IDeviceBaseInfo baseInfo)
        {
        }

        public event SyncCompletedHandler Loaded { add { } remove { } }
        public event EventHandler Changed { add { } remove { } }
        public event BatteryNotifyEventHandler BatteryNotification { add { } remove { } }
    }
}
