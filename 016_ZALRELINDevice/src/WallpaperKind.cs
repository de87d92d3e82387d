/*
 * Wallpaper origins; User, the zero value, is the default.
 */
using System.Reflection;

namespace ZALRELIN.Device
{
    public enum WallpaperKind
    {
        [Obfuscation]
        User,
        [Obfuscation]
        Preset
    }
}
