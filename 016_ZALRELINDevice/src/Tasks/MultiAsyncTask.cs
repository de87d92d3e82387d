using System.Collections.Generic;

namespace ZALRELIN.Device
{
    /// <summary>
    /// Runs the tasks added to it one after another as its own work; it succeeds when all of them
    /// do. Each child's share of the progress is equal; a cancel stops the rest.
    /// </summary>
    public class MultiAsyncTask : AsyncTask
    {
        private readonly List<IAsyncTask> tasks = new List<IAsyncTask>();
        private readonly SyncItemCompletedHandler itemCompleted;

        public MultiAsyncTask(SyncCompletedHandler completed, object userState)
            : this(completed, null, null, userState)
        {
        }

        /// <summary>
        /// completed runs before allCompleted; itemCompleted runs as each child ends.
        /// </summary>
        public MultiAsyncTask(SyncCompletedHandler completed, SyncCompletedHandler allCompleted, SyncItemCompletedHandler itemCompleted, object userState)
            : base(completed, userState)
        {
            if (allCompleted != null)
            {
                Completed += allCompleted;
            }
            this.itemCompleted = itemCompleted;
        }

        public void Add(IAsyncTask task)
        {
            if (task != null)
            {
                lock (tasks)
                {
                    tasks.Add(task);
                }
            }
        }

        protected override bool OnWork(object workUserState)
        {
            IAsyncTask[] list;
            lock (tasks)
            {
                list = tasks.ToArray();
            }
            bool result = true;
            double weight = list.Length == 0 ? 0 : 1d / list.Length;
            for (int i = 0; i < list.Length; i++)
            {
                if (!CanContinue)
                {
                    list[i].Cancel();
                    result = false;
                    continue;
                }
                result &= ExecuteTask(list[i], weight);
                SyncCompletedEventArgs args = list[i].WaitResult(0) as SyncCompletedEventArgs;
                if (itemCompleted != null && args != null)
                {
                    itemCompleted(this, new SyncItemCompletedEventArgs(list[i], args));
                }
            }
            return result;
        }
    }
}
