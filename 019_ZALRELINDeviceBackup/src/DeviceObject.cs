/*
 * Base for device items that wrap a cloneable record. Save starts an asynchronous task that runs
 * OnSaveWork and then OnSaveCompleted. Assign is the empty root of a chain that subclasses extend
 * by calling base first.
 */
namespace ZALRELIN.Device.Backup
{

  using System;

  internal abstract class DeviceObject<T> : DataItem<T>, IMobileAssignable
    where T : class, ICloneable, new()
  {
    public DeviceObject()
      : base()
    {
    }

    public DeviceObject(T record)
      : base(record)
    {
    }

    #region IMobileAssignable members

    public IAsyncTask Save(SyncItemCompletedHandler completed, object userState)
    {
      SyncItemAsyncTask task = new SyncItemAsyncTask(
          this.OnSaveWork, null, this.OnSaveCompleted, userState, completed, this);
      task.Start();
      return task;
    }

    /// <summary>
    /// Returning true reports success, and an item in the Changed state is accepted here, before
    /// the task finishes.
    /// </summary>
    protected virtual bool OnSaveWork(AsyncTask task, object userState)
    {
      DataItemState state = this.ItemState;
      if (state == DataItemState.Changed) { this.AcceptChanges(); }

      return true;
    }

    void OnSaveCompleted(object sender, SyncCompletedEventArgs e)
    {
      if (e.Result == SyncResult.Success) { this.AcceptChanges(); }
    }

    public virtual void Assign(object source)
    {
    }

    #endregion
  }
}
