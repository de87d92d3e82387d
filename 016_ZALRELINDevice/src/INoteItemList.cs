/*
 * The list type behind INoteFolder.Items: add with a title and content, find by int id, and access
 * or remove by position.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ZALRELIN.Device
{
    public interface INoteItemList : ICollection , IDataItemList, IEnumerable<INoteItem>
    {
        INoteItem Add(String title, String content);
        void RemoveAt(Int32 index);
        void Clear();
        INoteItem Find(Int32 id);
        INoteItem this[Int32 index] { get; }
    }

}
