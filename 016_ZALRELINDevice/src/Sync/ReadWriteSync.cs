using System.Collections;
using System.Collections.Generic;

namespace ZALRELIN.Device
{
    /// <summary>
    /// A resource loaded and saved as a whole (OnLoad, OnSave).
    /// </summary>
    public abstract class ReadWriteSync : BaseMobileReadSync, IMobileWriteSync
    {
        public override MobileSyncSupports SyncSupports { get { return MobileSyncSupports.Load | MobileSyncSupports.Save; } }
        public override MobileSyncMethods SupportSyncMethods { get { return MobileSyncMethods.Load | MobileSyncMethods.Save; } }

        public AsyncTask GetSaveTask(SyncCompletedHandler completed, object userState)
        {
            return new AsyncTask(DoSave, userState, completed, userState) { Name = GetType().Name + ".Save" };
        }

        public virtual IAsyncTask Save(SyncCompletedHandler completed, object userState)
        {
            AsyncTask task = GetSaveTask(completed, userState);
            task.Start();
            return task;
        }

        protected virtual bool OnSave(AsyncTask task, object userState)
        {
            return true;
        }

        private bool DoSave(AsyncTask task, object userState)
        {
            return SyncWork.Run(task, userState, OnSave, SyncState.Saving, SyncState.Loaded, s => SyncState = s, IncVersion);
        }

    }

    /// <summary>
    /// A loaded and saved list of plain items (no change tracking); ClearAll empties it.
    /// </summary>
    public abstract class ReadWriteSyncList<I> : ReadWriteSync, ICollection<I>, ICollection
    {
        private readonly List<I> items = new List<I>();

        public int Count { get { return items.Count; } }
        public I this[int index] { get { return items[index]; } }
        public bool IsReadOnly { get { return false; } }
        public object SyncRoot { get { return items; } }
        public bool IsSynchronized { get { return false; } }

        public void Add(I item) { items.Add(item); }
        public bool Remove(I item) { return items.Remove(item); }
        public void RemoveAt(int index) { items.RemoveAt(index); }
        public void Clear() { items.Clear(); }
        public bool Contains(I item) { return items.Contains(item); }
        public void CopyTo(I[] array, int arrayIndex) { items.CopyTo(array, arrayIndex); }
        void ICollection.CopyTo(System.Array array, int index) { ((ICollection)items).CopyTo(array, index); }
        public IEnumerator<I> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }

        protected override bool OnClear(AsyncTask task, object userState)
        {
            Clear();
            return true;
        }
    }
}
