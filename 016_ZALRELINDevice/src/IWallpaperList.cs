/*
 * Wallpapers: add from a file name with a wallpaper type, clear the list, and remove by value or
 * by position.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ZALRELIN.Device
{
    public interface IWallpaperList : ICollection, IDataItemList
    {
        IWallpaper Add(String fileName, WallpaperType wallpaperType);
        void Clear();
        Boolean Remove(IWallpaper value);
        void RemoveAt(Int32 index);
        IWallpaper this[Int32 index] { get; }
    }
}
