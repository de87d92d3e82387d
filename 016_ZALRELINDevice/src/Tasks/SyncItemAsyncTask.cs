namespace ZALRELIN.Device
{
    /// <summary>
    /// A task that works on one item: after its completed handler it also reports to the item
    /// handler, with the item.
    /// </summary>
    public class SyncItemAsyncTask : AsyncTask
    {
        private readonly SyncItemCompletedHandler itemCompleted;

        public SyncItemAsyncTask(AsyncTaskWorkCallback work, object workUserState, SyncCompletedHandler completed, object userState,
            SyncItemCompletedHandler itemCompleted, object item)
            : base(work, workUserState, completed, userState)
        {
            this.itemCompleted = itemCompleted;
            Item = item;
        }

        public object Item { get; private set; }

        protected override void OnCompleted(SyncCompletedEventArgs e)
        {
            base.OnCompleted(e);
            if (itemCompleted != null)
            {
                itemCompleted(this, new SyncItemCompletedEventArgs(Item, e));
            }
        }
    }
}
