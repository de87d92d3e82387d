/*
 * Photo folders: add by path with a folder category, find by path, reach the camera folder
 * directly, and remove by value or by position.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ZALRELIN.Device
{
    public interface IPhotoFolderList : ICollection, IDataItemList
    {
        IPhotoFolder Add(String path, MediaFolderCategory category);
        IPhotoFolder Find(String path);
        IPhotoFolder CameraFolder { get; }
        void Clear();
        Boolean Remove(IPhotoFolder value);
        void RemoveAt(int index);
        IPhotoFolder this[int index] { get; }
    }
}
