namespace ZALRELIN.Device
{
    /// <summary>
    /// A task with nothing to do: it completes at once, in the background, with the given result.
    /// </summary>
    public class DummyAsyncTask : SyncItemAsyncTask
    {
        private readonly bool result;

        public DummyAsyncTask(bool result, SyncCompletedHandler completed, object userState)
            : this(result, completed, null, userState)
        {
        }

        public DummyAsyncTask(bool result, SyncItemCompletedHandler itemCompleted, object userState)
            : this(result, null, itemCompleted, userState)
        {
        }

        private DummyAsyncTask(bool result, SyncCompletedHandler completed, SyncItemCompletedHandler itemCompleted, object userState)
            : base(null, null, completed, userState, itemCompleted, null)
        {
            this.result = result;
            Start();
        }

        protected override bool OnWork(object workUserState)
        {
            return result;
        }
    }
}
