/*
 * The recordings list of the recording manager: add by file name, find by object id, and remove by
 * value or by position. It is enumerable as recordings.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ZALRELIN.Device
{
    public interface IRecordingList : ICollection, IDataItemList, IEnumerable<IRecordingMedia>
    {
        IRecordingMedia Add(String fileName);
        void Clear();
        Boolean Remove(IRecordingMedia value);
        void RemoveAt(Int32 index);
        IRecordingMedia Find(Object id);
        IRecordingMedia this[Int32 index] { get; }
    }
}
