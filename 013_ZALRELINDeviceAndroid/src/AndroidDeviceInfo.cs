using System;

namespace ZALRELIN.Device.Android
{
    /// <summary>
    /// What an Android phone tells of itself: what its USB connection knows (name, maker, model),
    /// and what adb read once it was connected (model, maker, Android version, brand).
    /// </summary>
    public class AndroidDeviceInfo : DeviceInfoBase
    {
        private readonly DeviceBaseInfo baseInfo;

        public AndroidDeviceInfo(DeviceBaseInfo baseInfo)
        {
            this.baseInfo = baseInfo;
        }

        public override string SerialNumber { get { return baseInfo.PSN; } }
        public override string Brand { get { return baseInfo.Brand; } }
        public override string Manufacturer { get { return baseInfo.Manufacturer; } }
        public override string Model { get { return baseInfo.Model; } }
        public override MobilePlatformID OSPlatform { get { return MobilePlatformID.Android; } }
        public override string OSVersion { get { return baseInfo.OSVersion.ToString(); } }
        public override Version OSVersionCode { get { return baseInfo.OSVersion; } }
        protected override string DeviceName { get { return baseInfo.DisplayName; } }
    }
}
