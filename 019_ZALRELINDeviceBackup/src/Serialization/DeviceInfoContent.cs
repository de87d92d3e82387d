/*
 * Plain property bag for a device description that the plist serializer fills and writes.
 * DeviceInfo derives from it and passes this type to the serializer, so only these properties are
 * read or saved. DeviceInfo hides OSPlatform and OSVersionCode with its own members, so the values
 * stored here are reached through its OriginalOSPlatform property and its Version view.
 */
using System;
using System.Reflection;
using System.Drawing;
using ZALRELIN.Device;

namespace ZALRELIN.Device.Backup.Serialization
{
    public class DeviceInfoContent
    {
        /// <summary>
        /// DeviceInfo.Assign does not copy this property.
        /// </summary>
        [Obfuscation]
        public string Id
        {
            get;
            set;
        }

        [Obfuscation]
        public string DisplayName
        {
            get;
            set;
        }

        [Obfuscation]
        public string CustomName
        {
            get;
            set;
        }

        [Obfuscation]
        public string Manufacturer
        {
            get;
            set;
        }

        [Obfuscation]
        public string Brand
        {
            get;
            set;
        }

        [Obfuscation]
        public string Model
        {
            get;
            set;
        }

        [Obfuscation]
        public string Carrier
        {
            get;
            set;
        }

        [Obfuscation]
        public string PhoneNumber
        {
            get;
            set;
        }

        [Obfuscation]
        public string SerialNumber
        {
            get;
            set;
        }

        [Obfuscation]
        public string WiFiAddress
        {
            get;
            set;
        }

        [Obfuscation]
        public string IMEI
        {
            get;
            set;
        }

        [Obfuscation]
        public string IMSI
        {
            get;
            set;
        }

        /// <summary>
        /// Holds the source device's platform, while DeviceInfo always reports Backup instead.
        /// </summary>
        [Obfuscation]
        public MobilePlatformID OSPlatform
        {
            get;
            set;
        }

        [Obfuscation]
        public string OSVersion
        {
            get;
            set;
        }

        /// <summary>
        /// Kept as text; DeviceInfo writes it as major.minor and parses it back into a Version.
        /// </summary>
        [Obfuscation]
        public string OSVersionCode
        {
            get;
            set;
        }

        [Obfuscation]
        public string FirmwareVersion
        {
            get;
            set;
        }

        [Obfuscation]
        public Size ScreenSize
        {
            get;
            set;
        }

        [Obfuscation]
        public string Language
        {
            get;
            set;
        }

        [Obfuscation]
        public string Locale
        {
            get;
            set;
        }

        [Obfuscation]
        public string Country
        {
            get;
            set;
        }

        [Obfuscation]
        public string Baseband
        {
            get;
            set;
        }

        [Obfuscation]
        public string Bootloader
        {
            get;
            set;
        }

        [Obfuscation]
        public string BatteryLevel
        {
            get;
            set;
        }

        [Obfuscation]
        public bool HasRoot
        {
            get;
            set;
        }

        [Obfuscation]
        public string TimeZone
        {
            get;
            set;
        }

        /// <summary>
        /// DeviceInfo sets this property and LastWriteTime to its construction time. It then
        /// compares them with that time to decide whether to fall back to the base info's times.
        /// </summary>
        [Obfuscation]
        public DateTime CreationTime
        {
            get;
            set;
        }

        [Obfuscation]
        public DateTime LastWriteTime
        {
            get;
            set;
        }
    }
}
