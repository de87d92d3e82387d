using System;
using System.Collections;
using System.Collections.Generic;

namespace ZALRELIN.Device
{
    /// <summary>
    /// A list of tracked items T seen as TI. Add, Remove and Clear are tracked changes (removed
    /// items are kept as Deleted until accepted); ListAdd, ListRemove and ListClear change the list
    /// as loaded, without tracking.
    /// </summary>
    public class DataItemList<T, TI> : DataItemListInternal, ICollection<TI>, IMobileList<TI>, ICollection
        where T : class, TI, IDataItem
        where TI : class
    {
        private readonly List<T> items = new List<T>();
        private readonly List<T> deleted = new List<T>();

        public int Count { get { return items.Count; } }
        public TI this[int index] { get { return items[index]; } }
        public bool IsReadOnly { get { return false; } }
        public object SyncRoot { get { return items; } }
        public bool IsSynchronized { get { return false; } }

        public override bool Modified
        {
            get
            {
                lock (items)
                {
                    return deleted.Count > 0 || items.Exists(item => item.ItemState != DataItemState.Unchanged);
                }
            }
        }

        /// <summary>
        /// Adds a new item as a change.
        /// </summary>
        public void Add(T item)
        {
            RaiseItemChanging(item, DataItemAction.Inserted);
            ListAdd(item);
            RaiseItemChanged(item, DataItemAction.Inserted);
        }

        void ICollection<TI>.Add(TI item)
        {
            Add((T)item);
        }

        /// <summary>
        /// Adds an item without raising change events, e.g. while loading.
        /// </summary>
        public void ListAdd(T item)
        {
            lock (items)
            {
                items.Add(item);
            }
            item.Attach(this);
            OnAddItem(item);
        }

        protected virtual void OnAddItem(T item)
        {
        }

        /// <summary>
        /// Deletes the item (see DataItem.Delete); false when it is not in the list.
        /// </summary>
        public bool Remove(TI item)
        {
            T t = item as T;
            if (t == null || !items.Contains(t))
            {
                return false;
            }
            t.Delete();
            return true;
        }

        public void RemoveAt(int index)
        {
            items[index].Delete();
        }

        public void Clear()
        {
            foreach (T item in ToArray(items))
            {
                item.Delete();
            }
        }

        /// <summary>
        /// Empties the list without tracking the removals.
        /// </summary>
        public void ListClear()
        {
            lock (items)
            {
                foreach (T item in items) { item.Detach(); }
                foreach (T item in deleted) { item.Detach(); }
                items.Clear();
                deleted.Clear();
            }
            IncVersion();
        }

        public override void ListRemove(IDataItem item)
        {
            lock (items)
            {
                items.Remove(item as T);
                deleted.Remove(item as T);
            }
        }

        internal override void ListKeepDeleted(IDataItem item)
        {
            lock (items)
            {
                deleted.Add((T)item);
            }
        }

        internal override void ListRestore(IDataItem item)
        {
            lock (items)
            {
                if (deleted.Remove((T)item))
                {
                    items.Add((T)item);
                }
            }
        }

        public bool Contains(TI item)
        {
            return items.Contains(item as T);
        }

        public int IndexOf(TI item)
        {
            return items.IndexOf(item as T);
        }

        public void CopyTo(TI[] array, int arrayIndex)
        {
            foreach (T item in ToArray(items))
            {
                array[arrayIndex++] = item;
            }
        }

        void ICollection.CopyTo(Array array, int index)
        {
            ((ICollection)ToArray(items)).CopyTo(array, index);
        }

        /// <summary>
        /// Commits every change: deleted items leave for good, the others become Unchanged.
        /// </summary>
        public void AcceptChanges()
        {
            foreach (T item in ToArray(deleted)) { item.AcceptChanges(); }
            foreach (T item in ToArray(items)) { item.AcceptChanges(); }
        }

        public override void RejectChanges()
        {
            foreach (T item in ToArray(deleted)) { item.RejectChanges(); }
            foreach (T item in ToArray(items)) { item.RejectChanges(); }
        }

        /// <summary>
        /// The records of the items in the list.
        /// </summary>
        public R[] GetRecords<R>() where R : class
        {
            return Array.ConvertAll(ToArray(items), item => item.Record as R);
        }

        /// <summary>
        /// Enumerates a snapshot, so items may be deleted while enumerating.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            return ((IEnumerable<T>)ToArray(items)).GetEnumerator();
        }

        IEnumerator<TI> IEnumerable<TI>.GetEnumerator()
        {
            return ((IEnumerable<TI>)ToArray(items)).GetEnumerator();
        }

        protected override IEnumerator GetItemEnumerator()
        {
            return GetEnumerator();
        }

        private T[] ToArray(List<T> list)
        {
            lock (items)
            {
                return list.ToArray();
            }
        }
    }
}
