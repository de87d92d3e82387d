/*
 * The media list of the media library manager: add by destination path into a category, find by
 * path or by object id, test membership, and remove by value or by position.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ZALRELIN.Device
{
    public interface IPlayableMediaList : ICollection, IDataItemList
    {
        IPlayableMedia Add(String destFileName, MediaCategoryType category);
        IPlayableMedia Find(String path);
        IPlayableMedia Find(Object id);
        Boolean Contains(IPlayableMedia value);
        void Clear();
        Boolean Remove(IPlayableMedia value);
        void RemoveAt(Int32 index);
        IPlayableMedia this[Int32 index] { get; }
    }
}
