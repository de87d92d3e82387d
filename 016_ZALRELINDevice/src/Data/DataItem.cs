using System;

namespace ZALRELIN.Device
{
    /// <summary>
    /// An item whose data is a record of type T, with change tracking: a new item is Added, a
    /// change makes an unchanged one Modified (keeping the original record), Delete makes it
    /// Deleted; AcceptChanges makes it Unchanged, RejectChanges undoes the changes. The list it is
    /// attached to hears of every change.
    /// </summary>
    public class DataItem<T> : IDataItem where T : class, ICloneable, new()
    {
        private T record;
        private T original;
        private T editBackup;
        private DataItemState state = DataItemState.Added;
        private RecoveryDataItemState recoveryState;

        public DataItem()
            : this(new T())
        {
        }

        public DataItem(T record)
        {
            this.record = record ?? new T();
        }

        public T Record
        {
            get { return record; }
            protected set { record = value ?? new T(); }
        }

        object IDataItem.Record { get { return record; } }

        public object OriginalRecord { get { return original ?? record; } }

        public DataItemState ItemState { get { return state; } }

        public bool Modified { get { return state != DataItemState.Unchanged; } }

        public IDataItemListInternal Owner { get; private set; }

        /// <summary>
        /// Kept in the record when it is a DataRecord.
        /// </summary>
        public virtual RecoveryDataItemState RecoveryState
        {
            get
            {
                DataRecord data = record as DataRecord;
                return data != null ? data.RecoveryState : recoveryState;
            }
            protected set
            {
                DataRecord data = record as DataRecord;
                if (data != null)
                {
                    data.RecoveryState = value;
                }
                recoveryState = value;
            }
        }

        public virtual void Recover()
        {
        }

        #region IDataItem

        public void Attach(IDataItemListInternal owner)
        {
            Owner = owner;
        }

        public void Detach()
        {
            Owner = null;
        }

        public void BeginEdit()
        {
            editBackup = (T)record.Clone();
        }

        /// <summary>
        /// Ends an edit: the item counts as changed from the values before BeginEdit.
        /// </summary>
        public void EndEdit()
        {
            T backup = editBackup;
            editBackup = null;
            if (backup != null)
            {
                MarkModified(backup);
            }
        }

        public void CancelEdit()
        {
            if (editBackup != null)
            {
                record = editBackup;
                editBackup = null;
            }
        }

        /// <summary>
        /// Makes the item Unchanged; a deleted item leaves its list for good.
        /// </summary>
        public virtual void AcceptChanges()
        {
            Commit(state == DataItemState.Deleted ? DataItemState.Deleted : DataItemState.Unchanged);
        }

        /// <summary>
        /// Undoes the changes: an added item leaves its list, a deleted one comes back, a modified
        /// one gets its original record again.
        /// </summary>
        public virtual void RejectChanges()
        {
            DataItemState old = state;
            if (old == DataItemState.Modified && original != null)
            {
                record = original;
            }
            if (old == DataItemState.Added)
            {
                Commit(DataItemState.Deleted);
                return;
            }
            if (old == DataItemState.Deleted)
            {
                DataItemListInternal list = Owner as DataItemListInternal;
                if (list != null)
                {
                    list.ListRestore(this);
                }
            }
            Commit(DataItemState.Unchanged);
        }

        /// <summary>
        /// Deletes the item from its list: a never-saved item goes at once, any other stays
        /// Deleted until its changes are accepted or rejected.
        /// </summary>
        public void Delete()
        {
            if (state == DataItemState.Deleted)
            {
                return;
            }
            IDataItemListInternal owner = Owner;
            if (owner != null)
            {
                owner.RaiseItemChanging(this, DataItemAction.Removed);
            }
            bool added = state == DataItemState.Added;
            state = DataItemState.Deleted;
            if (owner != null)
            {
                owner.ListRemove(this);
                DataItemListInternal list = owner as DataItemListInternal;
                if (added)
                {
                    Detach();
                }
                else if (list != null)
                {
                    list.ListKeepDeleted(this);
                }
                owner.RaiseItemChanged(this, DataItemAction.Removed);
            }
            OnItemChanged(DataItemAction.Removed);
        }

        public void SetModified()
        {
            MarkModified((T)record.Clone());
        }

        #endregion

        /// <summary>
        /// Called after the item changed.
        /// </summary>
        protected virtual void OnItemChanged(DataItemAction action)
        {
        }

        private void MarkModified(T before)
        {
            if (state == DataItemState.Deleted)
            {
                return;
            }
            if (state == DataItemState.Unchanged)
            {
                original = before;
                state = DataItemState.Modified;
            }
            if (Owner != null)
            {
                Owner.RaiseItemChanged(this, DataItemAction.Assigned);
            }
            OnItemChanged(DataItemAction.Assigned);
        }

        private void Commit(DataItemState newState)
        {
            DataItemState old = state;
            IDataItemListInternal owner = Owner;
            if (owner != null)
            {
                owner.RaiseItemCommiting(this, old);
            }
            state = newState;
            original = null;
            if (owner != null)
            {
                if (newState == DataItemState.Deleted)
                {
                    owner.ListRemove(this);
                    Detach();
                }
                owner.RaiseItemCommited(this, old);
            }
        }
    }
}
