/*
 * Runs AsyncTask items one at a time, in arrival order, on a single background thread per channel.
 * Start puts a task on the locked TransferQueue, makes sure the worker thread exists, then signals
 * an AutoResetEvent. The worker wakes, drains the queue by running each task on its own thread,
 * records the current one in workingItem, and waits again. Exceptions from a task are written to
 * Trace and the loop goes on with the next one. Cancel empties the queue, cancelling each pending
 * task, and then cancels the running one; Dispose sets the terminated flag, wakes and joins the
 * worker, and closes the event.
 */
using System;
using System.Collections;
using System.Threading;
using System.Diagnostics;
using ZALRELIN.Device.Base;

namespace ZALRELIN.Device.Backup
{
    public class AsyncChannel : IDisposable
    {
        /// <summary>
        /// Thread-safe wrapper over a non-generic Queue of AsyncTask items: each operation holds a
        /// Monitor lock on the queue's SyncRoot for its whole duration, which is why IsSynchronized
        /// reports true.
        /// </summary>
        public class TransferQueue : ICollection
        {
            private Queue innerQueue;
            private object root;

            public TransferQueue()
            {
                innerQueue = new Queue();

                // Captured once here and used as the lock by every member. Because SyncRoot
                // exposes it, a caller can hold it across several calls, as AsyncChannel.Cancel
                // does, and Monitor's reentrancy lets those inner calls take it again without
                // blocking.
                root = innerQueue.SyncRoot;
            }

            public void Clear()
            {
                Monitor.Enter(root);
                try
                {
                    innerQueue.ToArray();
                    innerQueue.Clear();
                }
                finally
                {
                    Monitor.Exit(root);
                }
            }

            public object Clone()
            {
                object ret;

                Monitor.Enter(root);
                try
                {
                    ret = innerQueue.Clone();
                }
                finally
                {
                    Monitor.Exit(root);
                }
                return ret;
            }

            /// <summary>
            /// Removes every occurrence of the given task by reference by draining the queue into a
            /// fresh one that skips matches, keeping the order of the rest. For example [A, B, A]
            /// with A removed becomes [B] and returns true; a task that is not present leaves the
            /// order unchanged and returns false.
            /// </summary>
            public bool Remove(AsyncTask obj)
            {
                bool bRemoved = false;
                Monitor.Enter(root);
                try
                {
                    Queue tempQueue = new Queue();
                    while (innerQueue.Count > 0)
                    {
                        object curObj = innerQueue.Dequeue();
                        if (curObj != obj)
                        {
                            tempQueue.Enqueue(curObj);
                        }
                        else
                        {
                            bRemoved = true;
                        }
                    }
                    innerQueue = tempQueue;
                }
                finally
                {
                    Monitor.Exit(root);
                }
                return bRemoved;
            }

            public bool Contains(AsyncTask obj)
            {
                bool contains;

                Monitor.Enter(root);
                try
                {
                    contains = innerQueue.Contains(obj);
                }
                finally
                {
                    Monitor.Exit(root);
                }
                return contains;
            }

            /// <summary>
            /// Like System.Collections.Queue, Dequeue and Peek throw InvalidOperationException on
            /// an empty queue; the worker loop and Cancel both check Count before calling Dequeue.
            /// </summary>
            public AsyncTask Dequeue()
            {
                AsyncTask item;

                Monitor.Enter(root);
                try
                {
                    item = (AsyncTask)innerQueue.Dequeue();
                }
                finally
                {
                    Monitor.Exit(root);
                }
                return item;
            }

            public void Enqueue(AsyncTask obj)
            {
                Monitor.Enter(root);
                try
                {
                    innerQueue.Enqueue(obj);
                }
                finally
                {
                    Monitor.Exit(root);
                }
            }

            public AsyncTask Peek()
            {
                AsyncTask item;

                Monitor.Enter(root);
                try
                {
                    item = (AsyncTask)innerQueue.Peek();
                }
                finally
                {
                    Monitor.Exit(root);
                }
                return item;
            }

            #region ICollection Members

            public void CopyTo(Array array, int index)
            {
                Monitor.Enter(root);
                try
                {
                    innerQueue.CopyTo(array, index);
                }
                finally
                {
                    Monitor.Exit(root);
                }
            }

            #endregion

            #region IEnumerable Members

            public IEnumerator GetEnumerator()
            {
                IEnumerator enumerator;

                Monitor.Enter(root);
                try
                {
                    enumerator = innerQueue.GetEnumerator();
                }
                finally
                {
                    Monitor.Exit(root);
                }
                return enumerator;
            }

            #endregion

            #region ICollection members

            public int Count
            {
                get
                {
                    int count;

                    Monitor.Enter(root);
                    try
                    {
                        count = innerQueue.Count;
                    }
                    finally
                    {
                        Monitor.Exit(root);
                    }
                    return count;
                }
            }

            public bool IsSynchronized
            {
                get { return true; }
            }

            public object SyncRoot
            {
                get { return root; }
            }
            #endregion
        }
        #region Private data

        string channelName;

        // Task Queue
        TransferQueue queue;

        // Async thread
        Thread workerThread;

        /// <summary>
        /// Wakes the worker; it is created lazily by InitThread and closed and cleared by Dispose.
        /// </summary>
        AutoResetEvent workEvent;

        /// <summary>
        /// Task the worker is running right now, or null between tasks; other threads read it
        /// through IsWorking and CancelWorking.
        /// </summary>
        IAsyncTask workingItem;

        /// <summary>
        /// Set by Dispose and checked by the worker before each wait and before each dequeue, so
        /// the worker stops after finishing the task in hand rather than interrupting it.
        /// </summary>
        bool terminated;
        #endregion

        #region Constructor & Destructor

        public AsyncChannel()
            : this(string.Empty)
        {
        }

        public AsyncChannel(string channelName)
        {
            this.channelName = channelName;
            queue = new TransferQueue();
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Pending tasks are cleared without being cancelled. terminated is set before the event is
        /// signalled so the woken thread sees it and leaves its loop, and Join then waits until
        /// that thread has finished any running task. The event is closed only after the worker no
        /// longer waits on it.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            queue.Clear();

            EventWaitHandle evt = workEvent;

            if (workerThread != null)
            {
                Thread thread = workerThread;
                
                workerThread = null;

                terminated = true;

                if (thread.IsAlive)
                {
                    evt.Set();

                    thread.Join();

                    evt.Reset();
                }
            }

            evt = workEvent;
            if (evt != null)
            {
                workEvent = null;
                evt.Close();
            }
        }
        #endregion

        /// <summary>
        /// Holding SyncRoot across the whole drain keeps Start from slipping a task in between the
        /// Count check and Dequeue, and each pending task gets Cancel called even though it never
        /// started.
        /// </summary>
        public void Cancel()
        {
            // 1. Clear
            lock (queue.SyncRoot)
            {
                while (queue.Count > 0)
                {
	                AsyncTask task = queue.Dequeue();
	                task.Cancel();
                }
            }

            // Signals the worker; when it next checks, it finds the queue empty and returns to
            // waiting.
            EventWaitHandle evt = workEvent;
            if (evt != null)
            {
                evt.Set();
            }
            // 2. Cancel working thread
            CancelWorking();
        }
        #region Thread operation related
        // 异步执行，加入Task队列
        public void Start(AsyncTask item)
        {
            queue.Enqueue(item);

            InitThread();
        }

        /// <summary>
        /// Runs under SyncRoot so two concurrent Start calls can't both create a thread. A new
        /// worker is made when none exists or the previous one has exited, as a named background
        /// thread so it never keeps the process alive. The event is then signalled so a worker
        /// already waiting picks up the newly queued task.
        /// </summary>
        private void InitThread()
        {
            lock (queue.SyncRoot)
            {
                if (workEvent == null)
                {
                    workEvent = new AutoResetEvent(false);
                }

                if (workerThread == null || !workerThread.IsAlive)
                {
                    workerThread = new Thread(new ThreadStart(ThreadWorkProc));
                    workerThread.Name = channelName;

                    workerThread.IsBackground = true;

                    workerThread.TrySetApartmentState(ApartmentState.MTA);

                    workerThread.Start();
                }

                workEvent.Reset();
                workEvent.Set();    // Notify the thread begin to working
            }
        }

        /// <summary>
        /// The outer loop blocks on workEvent and the inner loop drains the queue, running each
        /// task through Start(true) on this thread. A task's exception is traced and swallowed, and
        /// workingItem is cleared in finally either way, so one failure neither stops the channel
        /// nor leaves a stale current task.
        /// </summary>
        private void ThreadWorkProc()
        {
            try
            {
                while (!terminated && workEvent.WaitOne())
                {
                    while (!terminated && queue.Count > 0)
                    {
                        AsyncTask item = queue.Dequeue();
                        workingItem = item;

                        try
                        {
                            item.Start(true);
                        }

                        catch(Exception exception)
                        {
                            Trace.WriteLine(string.Format("Async Channel happend Exception {0}", exception.Message));
                        }

                        finally
                        {
                            workingItem = null;
                        }
                    }
                }
            }

            catch (Exception exception)
            {
                Trace.WriteLine(string.Format("Async Channel happend Exception {0}", exception.Message));
            }

            // Marks the thread as gone so the next Start, through InitThread, creates a new one.
            workerThread = null;
        }

        /// <summary>
        /// Reference comparison with the task now running, so it is false for any non-null task
        /// while the worker is idle.
        /// </summary>
        public bool IsWorking(AsyncTask item)
        {
            return item == workingItem;
        }

        /// <summary>
        /// Reads workingItem once into a local because the worker can clear it at any moment.
        /// Returns true when a running task was asked to cancel and false when the channel was
        /// idle.
        /// </summary>
        public bool CancelWorking()
        {
            IAsyncTask item = workingItem;
            if (item != null)
            {
                item.Cancel();
                return true;
            }

            return false;
        }
        #endregion

        #region Property accessors

        public TransferQueue Queue
        {
            get
            {
                return queue;
            }
        }
        #endregion
    }
}
