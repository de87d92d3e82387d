/*
 * A synchronisable list of note folders: add one by name, find by int id, and index or remove by
 * position. It is also enumerable as note folders.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ZALRELIN.Device
{
    public interface INoteFolderList : ICollection, IDataItemList, IMobileListSync, IMobileSync, IMobileReadSync, IMobileWriteSync, IEnumerable<INoteFolder>
    {
        INoteFolder Add(String folderName);
        void RemoveAt(Int32 index);
        void Clear();
        INoteFolder Find(Int32 id);
        INoteFolder this[Int32 index] { get; }
    }
}
