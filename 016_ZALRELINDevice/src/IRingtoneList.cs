/*
 * The ringtones of the ringtone manager: add by file name, find by object id, and remove by value
 * or by position. It is enumerable as ringtones.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ZALRELIN.Device
{
    public interface IRingtoneList : ICollection, IDataItemList, IEnumerable<IRingtone>
    {
        IRingtone Add(String fileName);
        void Clear();
        Boolean Remove(IRingtone value);
        void RemoveAt(Int32 index);
        IRingtone Find(Object id);
        IRingtone this[Int32 index] { get; }
    }
}
