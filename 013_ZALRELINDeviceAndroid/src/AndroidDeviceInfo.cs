using System;
using System.Drawing;

namespace ZALRELIN.Device.Android
{
    /// <summary>
    /// What an Android phone tells of itself: what its USB connection knows (name, maker, model),
    /// and what adb read once it was connected (model, maker, Android version, brand).
    /// </summary>
    public class AndroidDeviceInfo : IDeviceInfo
    {
        private readonly DeviceBaseInfo baseInfo;
        private readonly DeviceInfoDictionary dict = new DeviceInfoDictionary();

        public AndroidDeviceInfo(DeviceBaseInfo baseInfo)
        {
            this.baseInfo = baseInfo;
        }

        public string SerialNumber { get { return baseInfo.PSN; } }
        public string Brand { get { return baseInfo.Brand; } }
        public string Manufacturer { get { return baseInfo.Manufacturer; } }
        public string Model { get { return baseInfo.Model; } }
        public MobilePlatformID OSPlatform { get { return MobilePlatformID.Android; } }
        public string DisplayName { get { return string.IsNullOrEmpty(CustomName) ? baseInfo.DisplayName : CustomName; } }
        public string CustomName { get; set; }
        public string Carrier { get { return string.Empty; } }
        public string PhoneNumber { get { return string.Empty; } }
        public string WiFiAddress { get { return string.Empty; } }
        public string IMEI { get { return string.Empty; } }
        public string IMSI { get { return string.Empty; } }
        public string OSVersion { get { return baseInfo.OSVersion.ToString(); } }
        public Version OSVersionCode { get { return baseInfo.OSVersion; } }
        public string FirmwareVersion { get { return OSVersion; } }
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
        /// The values are read while connecting, so a load has nothing left to do.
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
