/*
 * The reminders of the reminder manager: add with a title and due time, find by int id, and access
 * or remove by position. It is enumerable as reminders.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ZALRELIN.Device
{
    public interface IReminderList : ICollection, IMobileListSync, IMobileSync, IMobileReadSync, IMobileWriteSync, IDataItemList, IEnumerable<IReminder>
    {
        IReminder Add(String title, DateTime dueTime);
        void RemoveAt(Int32 index);
        void Clear();
        IReminder Find(Int32 id);
        IReminder this[Int32 index] { get; }
    }
}
