/*
 * A synchronisable collection of playlists: create one by name, find it by object id, test
 * membership, and remove by value or by position.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ZALRELIN.Device
{
    public interface IPlaylists : ICollection, IMobileListSync, IMobileSync, IMobileReadSync, IMobileWriteSync, IDataItemList
    {
        IPlaylist Add(String name);
        IPlaylist Find(Object id);
        Boolean Contains(IPlaylist value);
        void Clear();
        Boolean Remove(IPlaylist value);
        void RemoveAt(int index);
        IPlaylist this[int index] { get; }
    }
}
