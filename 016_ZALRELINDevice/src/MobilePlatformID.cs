using System;

namespace ZALRELIN.Device
{
    /// <summary>
    /// Platform of a device (or of a backup). Flags, so that a filter can take several
    /// (e.g. Win8 | MacOS) and All/ANY takes every one. Apple spellings are aliases of iOS.
    /// </summary>
    [Flags]
    public enum MobilePlatformID
    {
        Default = 0,

        iOS = 0x0001,
        IOS = iOS,
        iPhone = iOS,
        Apple = iOS,

        Android = 0x0002,
        Symbian = 0x0004,
        WinPhone7 = 0x0008,
        Win8 = 0x0010,
        Windows = 0x0020,
        MacOS = 0x0040,

        /// <summary>
        /// Device reached over USB or Wi-Fi whose platform is not one of the above.
        /// </summary>
        UsbWifi = 0x0080,

        /// <summary>
        /// A backup file opened as a device.
        /// </summary>
        Backup = 0x0100,

        All = 0xFFFF,
        ANY = All,
    }
}
