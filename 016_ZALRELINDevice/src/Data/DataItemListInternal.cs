using System;
using System.Collections;
using System.Threading;

namespace ZALRELIN.Device
{
    /// <summary>
    /// The untyped side of a DataItemList: the change and commit events its items raise through
    /// it, and SyncVersion, which grows with every change.
    /// </summary>
    public abstract class DataItemListInternal : IDataItemListInternal, IDataItemList
    {
        private int syncVersion;

        public int SyncVersion { get { return syncVersion; } }

        public void IncVersion()
        {
            Interlocked.Increment(ref syncVersion);
        }

        public event DataItemChangeEventHandler ItemChanging;
        public event DataItemChangeEventHandler ItemChanged;
        public event DataItemCommitEventHandler ItemCommiting;
        public event DataItemCommitEventHandler ItemCommited;

        public abstract bool Modified { get; }
        public abstract void RejectChanges();
        public abstract void ListRemove(IDataItem item);
        /// <summary>
        /// Keeps a deleted item until its deletion is accepted or rejected.
        /// </summary>
        internal abstract void ListKeepDeleted(IDataItem item);
        /// <summary>
        /// Puts a deleted item back in the list.
        /// </summary>
        internal abstract void ListRestore(IDataItem item);
        protected abstract IEnumerator GetItemEnumerator();

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetItemEnumerator();
        }

        public void RaiseItemChanging(IDataItem row, DataItemAction action)
        {
            DataItemChangeEventHandler handler = ItemChanging;
            if (handler != null)
            {
                handler(this, new DataItemChangeEventArgs(row, action));
            }
        }

        public void RaiseItemChanged(IDataItem row, DataItemAction action)
        {
            IncVersion();
            OnItemChanged(new DataItemChangeEventArgs(row, action));
        }

        public void RaiseItemCommiting(IDataItem row, DataItemState state)
        {
            DataItemCommitEventHandler handler = ItemCommiting;
            if (handler != null)
            {
                handler(this, new DataItemCommitEventArgs(row, state));
            }
        }

        public void RaiseItemCommited(IDataItem row, DataItemState state)
        {
            DataItemCommitEventHandler handler = ItemCommited;
            if (handler != null)
            {
                handler(this, new DataItemCommitEventArgs(row, state));
            }
        }

        protected virtual void OnItemChanged(DataItemChangeEventArgs e)
        {
            DataItemChangeEventHandler handler = ItemChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }

    /// <summary>
    /// An item was committed; ItemState is its state before.
    /// </summary>
    public class DataItemCommitEventArgs : EventArgs, IDataItemCommitEvent
    {
        public DataItemCommitEventArgs(IDataItem item, DataItemState itemState)
        {
            Item = item;
            ItemState = itemState;
        }

        public IDataItem Item { get; private set; }
        public DataItemState ItemState { get; private set; }
    }
}
