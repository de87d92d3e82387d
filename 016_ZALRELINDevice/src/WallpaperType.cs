/*
 * Screens a wallpaper applies to; HomeScreen, the zero value, is the default.
 */
using System.Reflection;

namespace ZALRELIN.Device
{
    public enum WallpaperType
    {
        [Obfuscation]
        HomeScreen,
        [Obfuscation]
        LockScreen
    }
}
