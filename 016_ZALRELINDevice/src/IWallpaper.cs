/*
 * A wallpaper file media item with thumbnails, classified by a type and a kind.
 */
using System;

namespace ZALRELIN.Device
{
    public interface IWallpaper : IFileMedia, IBaseMedia, IRenamableTitledObject, ITitledObject, ITimeObject, IDataItem, IRecoveryDataItem, IMobileItemSync, IThumbnailMedia
    {
        WallpaperType Type { get; }
        WallpaperKind Kind { get; }
    } 
}
