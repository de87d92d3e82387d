using System.Collections.Generic;
using System.Threading;

namespace ZALRELIN.Device
{
    /// <summary>
    /// Lets the tasks added to it run their work one after another.
    /// </summary>
    public interface IAsyncTaskScheduler
    {
        /// <summary>
        /// Binds the task to the scheduler: whoever starts it, its work waits its turn.
        /// </summary>
        void Add(IAsyncTask task);
        /// <summary>
        /// Adds and starts the task.
        /// </summary>
        void Start(IAsyncTask task);
        /// <summary>
        /// Cancels every added task that has not completed.
        /// </summary>
        void Clear();
    }

    /// <summary>
    /// Scheduler with one slot: one added task works at a time, the others wait in their threads.
    /// </summary>
    public class SingleAsyncTaskScheduler : IAsyncTaskScheduler
    {
        private readonly SemaphoreSlim slot = new SemaphoreSlim(1, 1);
        private readonly List<AsyncTask> tasks = new List<AsyncTask>();

        public void Add(IAsyncTask task)
        {
            AsyncTask asyncTask = task as AsyncTask;
            if (asyncTask == null)
            {
                return;
            }
            lock (tasks)
            {
                tasks.RemoveAll(t => t.IsCompleted);
                tasks.Add(asyncTask);
            }
            asyncTask.Scheduler = this;
        }

        public void Start(IAsyncTask task)
        {
            Add(task);
            IAsyncTaskControl control = task as IAsyncTaskControl;
            if (control != null)
            {
                control.Start();
            }
        }

        public void Clear()
        {
            AsyncTask[] pending;
            lock (tasks)
            {
                pending = tasks.ToArray();
                tasks.Clear();
            }
            foreach (AsyncTask task in pending)
            {
                task.Cancel();
            }
        }

        /// <summary>
        /// Waits for the slot; false when the task was stopped while waiting.
        /// </summary>
        internal bool Enter(AsyncTask task)
        {
            while (!slot.Wait(50))
            {
                if (!task.CanContinue)
                {
                    return false;
                }
            }
            return true;
        }

        internal void Leave(AsyncTask task)
        {
            slot.Release();
        }
    }
}
