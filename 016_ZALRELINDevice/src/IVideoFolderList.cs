/*
 * Video folders, matching photo folders: add by path with a category, find by path, reach the
 * camera folder, and remove by value or by position.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ZALRELIN.Device
{
    public interface IVideoFolderList : ICollection, IDataItemList
    {
        IVideoFolder Add(String path, MediaFolderCategory category);
        IVideoFolder Find(String path);
        IVideoFolder CameraFolder { get; }
        void Clear();
        Boolean Remove(IVideoFolder value);
        void RemoveAt(int index);
        IVideoFolder this[int index] { get; }
    }
}
