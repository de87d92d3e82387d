/*
 * Entries of a playlist: Add takes a media id, FindById and RemoveById take an object id, and
 * entries can also be handled by value or position.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ZALRELIN.Device
{
    public interface IPlaylistItems : ICollection, IDataItemList
    {
        IPlaylistItem Add(Object mediaId);
        IPlaylistItem FindById(Object id);
        Boolean Contains(IPlaylistItem value);
        void Clear();
        Boolean Remove(IPlaylistItem value);
        void RemoveAt(int index);
        Boolean RemoveById(Object id);
        IPlaylistItem this[int index] { get;}
    }
}
