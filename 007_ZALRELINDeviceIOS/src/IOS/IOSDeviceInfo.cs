using System;
using PhoneStandIn;

namespace ZALRELIN.Device.IOS
{
    /// <summary>
    /// What an iPhone or iPad tells of itself: name, model, iOS version and serial (its UDID, also
    /// as DeviceInfoDict["UniqueDeviceID"]). Read from the phone when asked.
    /// </summary>
    public class IOSDeviceInfo : DeviceInfoBase
    {
        private readonly StandInPhone phone;

        public IOSDeviceInfo(StandInPhone phone)
        {
            this.phone = phone;
            Dict["UniqueDeviceID"] = phone.Serial;
        }

        public override string SerialNumber { get { return phone.Serial; } }
        public override string Brand { get { return "Apple"; } }
        public override string Manufacturer { get { return "Apple"; } }
        public override string Model { get { return phone.Model; } }
        public override MobilePlatformID OSPlatform { get { return MobilePlatformID.iOS; } }
        public override string OSVersion { get { return phone.Version; } }
        protected override string DeviceName { get { return phone.Name; } }

        public override Version OSVersionCode
        {
            get
            {
                Version version;
                return Version.TryParse(phone.Version, out version) ? version : new Version(0, 0);
            }
        }
    }
}
