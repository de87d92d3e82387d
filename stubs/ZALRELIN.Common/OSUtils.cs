// Replacement for the outside ZALRELIN.Common.OSUtils: which system the program runs on.
using System;
using System.IO;

namespace ZALRELIN.Common
{
    public static class OSUtils
    {
        public static bool IsWindows
        {
            get
            {
                PlatformID platform = Environment.OSVersion.Platform;
                return platform == PlatformID.Win32NT || platform == PlatformID.Win32Windows || platform == PlatformID.Win32S || platform == PlatformID.WinCE;
            }
        }

        /// <summary>
        /// True when this process itself runs on an Android system.
        /// </summary>
        public static bool IsAndroid
        {
            get { return !IsWindows && File.Exists("/system/build.prop"); }
        }
    }
}
