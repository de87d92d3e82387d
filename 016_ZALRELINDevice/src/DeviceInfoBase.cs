using System;
using System.Drawing;

namespace ZALRELIN.Device
{
    /// <summary>
    /// What a plugged phone tells of itself when it tells only its serial, maker, model, name and
    /// OS version (the subclass reads those from the phone); the rest is unknown. The values are
    /// read when asked, so a load has nothing left to do.
    /// </summary>
    public abstract class DeviceInfoBase : IDeviceInfo
    {
        private readonly DeviceInfoDictionary dict = new DeviceInfoDictionary();

        /// <summary>
        /// The phone's other values by name, as DeviceInfoDict gives them.
        /// </summary>
        protected DeviceInfoDictionary Dict
        {
            get { return dict; }
        }

        public abstract string SerialNumber { get; }
        public abstract string Brand { get; }
        public abstract string Manufacturer { get; }
        public abstract string Model { get; }
        public abstract MobilePlatformID OSPlatform { get; }
        public abstract string OSVersion { get; }
        public abstract Version OSVersionCode { get; }

        /// <summary>
        /// The name the phone gives itself.
        /// </summary>
        protected abstract string DeviceName { get; }

        public string DisplayName { get { return string.IsNullOrEmpty(CustomName) ? DeviceName : CustomName; } }
        public string CustomName { get; set; }
        public string Carrier { get { return string.Empty; } }
        public string PhoneNumber { get { return string.Empty; } }
        public string WiFiAddress { get { return string.Empty; } }
        public string IMEI { get { return string.Empty; } }
        public string IMSI { get { return string.Empty; } }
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
