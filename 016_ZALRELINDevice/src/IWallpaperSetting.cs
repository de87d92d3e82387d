/*
 * Readable and writable wallpaper settings that hold the wallpaper list.
 */
namespace ZALRELIN.Device
{
    public interface IWallpaperSetting : IMobileSync, IMobileReadSync, IMobileWriteSync, IMobileResManager
    {
        IWallpaperList Items { get; }
    }
}
