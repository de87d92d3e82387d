using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;

namespace ZALRELIN.Device
{
    public delegate bool AsyncTaskWorkCallback(AsyncTask task, object workUserState);
    public delegate bool AsyncTaskFunc(AsyncTask task);
    public delegate bool AsyncTaskFunc<T1, T2>(AsyncTask task, T1 arg1, T2 arg2);

    /// <summary>
    /// A unit of work run once on its own background thread (or in the caller's thread).
    /// OnWork's return value, an exception it throws, or Cancel decide the SyncResult handed to
    /// the Completed handlers; waiters are released after the handlers have run.
    /// </summary>
    public class AsyncTask : IAsyncTaskControl, IAsyncTaskExecution
    {
        private readonly object sync = new object();
        private readonly ManualResetEvent doneEvent = new ManualResetEvent(false);
        private readonly ManualResetEvent stopEvent = new ManualResetEvent(false);
        private readonly Stopwatch watch = new Stopwatch();
        private readonly AsyncTaskWorkCallback work;
        private readonly object workUserState;
        [ThreadStatic]
        private static AsyncTask running;
        private volatile bool started, cancelled, completed;
        private bool completedSynchronously;
        private Thread completingThread;
        private SyncCompletedEventArgs completedArgs;
        private IAsyncTask child;
        private string errorText;
        private int progress;
        private double stepProgress;

        public AsyncTask()
            : this(null, null, null, null)
        {
        }

        public AsyncTask(SyncCompletedHandler completed, object userState)
            : this(null, null, completed, userState)
        {
        }

        public AsyncTask(AsyncTaskWorkCallback work, object workUserState, SyncCompletedHandler completed, object userState)
        {
            this.work = work;
            this.workUserState = workUserState;
            this.UserState = userState;
            if (completed != null)
            {
                Completed += completed;
            }
        }

        #region NewTask

        public static AsyncTask NewTask(string name, AsyncTaskFunc func, SyncCompletedHandler completed, object userState)
        {
            return new AsyncTask((t, s) => func(t), null, completed, userState) { Name = name };
        }

        public static AsyncTask NewTask<T1, T2>(string name, AsyncTaskFunc<T1, T2> func, T1 arg1, T2 arg2, SyncCompletedHandler completed, object userState)
        {
            return new AsyncTask((t, s) => func(t, arg1, arg2), null, completed, userState) { Name = name };
        }

        #endregion

        #region State

        public string Name { get; set; }
        public object UserState { get; private set; }
        /// <summary>
        /// The value the work sets as the task's result.
        /// </summary>
        public object UserResult { get; set; }
        public virtual object Result { get { return UserResult; } }
        public virtual string ErrorText { get { return errorText; } set { errorText = value; } }
        public Exception Error { get; private set; }
        public int ProgressPercentage { get { return progress; } }
        public bool IsStarted { get { return started; } }
        public bool IsCancelled { get { return cancelled; } }
        public bool IsCompleted { get { return completed; } }
        public bool IsSuccessCompleted { get { return completed && completedArgs.IsSuccessCompleted; } }
        /// <summary>
        /// False once the task was cancelled or completed: long work should stop then.
        /// </summary>
        public bool CanContinue { get { return !cancelled && !completed; } }
        public TimeSpan WorkingTime { get { return watch.Elapsed; } }
        /// <summary>
        /// True when the task whose work runs in the calling thread was cancelled: code a task
        /// calls (e.g. a connect loop) stops then.
        /// </summary>
        public static bool RunningIsCancelled { get { AsyncTask task = running; return task != null && task.IsCancelled; } }
        /// <summary>
        /// The scheduler the task waits its turn in before its work runs.
        /// </summary>
        internal SingleAsyncTaskScheduler Scheduler { get; set; }

        object IAsyncResult.AsyncState { get { return UserState; } }
        WaitHandle IAsyncResult.AsyncWaitHandle { get { return doneEvent; } }
        bool IAsyncResult.CompletedSynchronously { get { return completedSynchronously; } }

        public SyncCompletedEventArgs GetCompletedEventArgs()
        {
            return completedArgs;
        }

        /// <summary>
        /// Completion args for the given result while the work still runs (e.g. for an event the
        /// work raises before the task completes).
        /// </summary>
        public SyncCompletedEventArgs GetCompletedEventArgs(bool result)
        {
            return new SyncCompletedEventArgs(this, result ? SyncResult.Success : SyncResult.Failed, Result, Error, ErrorText, UserState, watch.Elapsed);
        }

        #endregion

        #region Events

        public event SyncCompletedHandler Completed;
        public event ProgressChangedEventHandler ProgressChanged;
        public event IAsyncTaskStepEventHandler StepChanged;

        protected virtual void OnCompleted(SyncCompletedEventArgs e)
        {
            SyncCompletedHandler handler = Completed;
            if (handler == null)
            {
                return;
            }
            // One failing handler must not keep the others from running nor the waiters from
            // being released.
            foreach (SyncCompletedHandler h in handler.GetInvocationList())
            {
                try
                {
                    h(this, e);
                }
                catch (Exception error)
                {
                    Trace.WriteLine("AsyncTask " + Name + " completed handler: " + error);
                }
            }
        }

        public void OnProgress(int percent)
        {
            percent = Math.Max(0, Math.Min(100, percent));
            if (percent == progress)
            {
                return;
            }
            progress = percent;
            ProgressChangedEventHandler handler = ProgressChanged;
            if (handler != null)
            {
                handler(this, new ProgressChangedEventArgs(percent, UserState));
            }
        }

        /// <summary>
        /// Adds a finished fraction of the work (0.1 = 10 %) to the progress.
        /// </summary>
        public void OnStepChanged(double stepProgress)
        {
            this.stepProgress += stepProgress;
            OnProgress((int)Math.Round(this.stepProgress * 100));
        }

        /// <summary>
        /// Raises StepChanged; handlers run in the task's thread and may set Handled or Cancel.
        /// </summary>
        protected virtual void OnStepChanged(IAsyncTaskStepEventArgs e)
        {
            IAsyncTaskStepEventHandler handler = StepChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Announces a named step; false when a handler cancelled it.
        /// </summary>
        public bool OnStepChanging(string name, object value)
        {
            AsyncTaskStepEventArgs e = new AsyncTaskStepEventArgs(this, UserState, name, value, null, TaskCompletedStatus.None);
            OnStepChanged(e);
            return !e.Cancel;
        }

        #endregion

        #region Run

        /// <summary>
        /// The work; the default runs the callback given to the constructor.
        /// </summary>
        protected virtual bool OnWork(object workUserState)
        {
            return work == null || work(this, workUserState);
        }

        public bool Start()
        {
            return Start(false);
        }

        /// <summary>
        /// Starts the task once; direct runs it in the calling thread and returns when it is done.
        /// </summary>
        public virtual bool Start(bool direct)
        {
            if (!MarkStarted())
            {
                return false;
            }
            if (direct)
            {
                completedSynchronously = true;
                Execute();
            }
            else
            {
                Thread thread = new Thread(Execute);
                thread.IsBackground = true;
                thread.Name = string.IsNullOrEmpty(Name) ? GetType().Name : Name;
                thread.Start();
            }
            return true;
        }

        public AsyncTask Start(ExpectTaskState state)
        {
            Start(state == ExpectTaskState.Immediately);
            return this;
        }

        /// <summary>
        /// Runs the task in the calling thread; true when it completed with success.
        /// </summary>
        public bool Run()
        {
            Start(true);
            return WaitDone();
        }

        private bool MarkStarted()
        {
            lock (sync)
            {
                if (started)
                {
                    return false;
                }
                started = true;
            }
            watch.Start();
            return true;
        }

        private void Execute()
        {
            bool result = false;
            Exception error = null;
            SingleAsyncTaskScheduler scheduler = Scheduler;
            bool entered = false;
            AsyncTask outer = running;
            running = this;
            try
            {
                entered = scheduler == null || scheduler.Enter(this);
                if (entered && !cancelled)
                {
                    result = OnWork(workUserState);
                }
            }
            catch (Exception e)
            {
                error = e;
                if (string.IsNullOrEmpty(errorText))
                {
                    errorText = e.Message;
                }
                Trace.WriteLine("AsyncTask " + Name + " failed: " + e);
            }
            finally
            {
                running = outer;
                if (scheduler != null && entered)
                {
                    scheduler.Leave(this);
                }
            }
            Complete(result, error);
        }

        /// <summary>
        /// Completes the task now with the given result, e.g. from an event handler while the work
        /// still runs; later completions are ignored and CanContinue turns false.
        /// </summary>
        public void FireCompleted(bool success)
        {
            Complete(success, null);
        }

        private void Complete(bool result, Exception error)
        {
            lock (sync)
            {
                if (completed)
                {
                    return;
                }
                watch.Stop();
                SyncResult syncResult = cancelled ? SyncResult.Cancelled
                    : (result && error == null ? SyncResult.Success : SyncResult.Failed);
                Error = error;
                completedArgs = new SyncCompletedEventArgs(this, syncResult, Result, error, ErrorText, UserState, watch.Elapsed);
                completingThread = Thread.CurrentThread;
                completed = true;
            }
            stopEvent.Set();
            try
            {
                if (completedArgs.IsSuccessCompleted)
                {
                    OnProgress(100);
                }
                OnCompleted(completedArgs);
            }
            finally
            {
                doneEvent.Set();
            }
        }

        /// <summary>
        /// Asks the task to stop; a task not started yet completes at once as cancelled.
        /// </summary>
        public virtual void Cancel()
        {
            cancelled = true;
            IAsyncTask running = child;
            if (running != null)
            {
                running.Cancel();
            }
            stopEvent.Set();
            if (MarkStarted())
            {
                Complete(false, null);
            }
        }

        #endregion

        #region Wait

        public bool WaitDone()
        {
            return WaitDone(-1);
        }

        /// <summary>
        /// Waits for completion (a task nobody started is run here); true when it succeeded.
        /// </summary>
        public bool WaitDone(int millisecondsTimeout)
        {
            if (completed && completingThread == Thread.CurrentThread)
            {
                return IsSuccessCompleted;
            }
            if (!started)
            {
                Start(true);
            }
            return doneEvent.WaitOne(millisecondsTimeout < 0 ? -1 : millisecondsTimeout) && IsSuccessCompleted;
        }

        public IAsyncTaskCompletedEventArgs WaitResult(int millisecondsTimeout)
        {
            WaitDone(millisecondsTimeout);
            return completed ? completedArgs : null;
        }

        /// <summary>
        /// Waits the given time unless the task is stopped first; true when it may go on.
        /// </summary>
        public bool Sleep(int milliseconds)
        {
            stopEvent.WaitOne(milliseconds);
            return CanContinue;
        }

        public static void ThreadSleep(int milliseconds)
        {
            Thread.Sleep(milliseconds);
        }

        #endregion

        #region Child tasks

        public bool ExecuteTask(IAsyncTask task)
        {
            return ExecuteTask(task, null, null, 0d);
        }

        public bool ExecuteTask(IAsyncTask task, double progressWeight)
        {
            return ExecuteTask(task, null, null, progressWeight);
        }

        /// <summary>
        /// Announces the step (when named), runs the child and waits for it: its steps are passed
        /// on, its progress counts for progressWeight of this task's, cancelling this task cancels
        /// it. True when the child succeeded.
        /// </summary>
        public bool ExecuteTask(IAsyncTask task, string stepName, object stepValue, double progressWeight)
        {
            if (stepName != null && !OnStepChanging(stepName, stepValue))
            {
                return false;
            }
            return WaitTaskDone(task, -1, progressWeight);
        }

        public bool WaitTaskDone(IAsyncTask task, int millisecondsTimeout, double progressWeight)
        {
            if (task == null)
            {
                return false;
            }
            int startProgress = progress;
            ProgressChangedEventHandler onProgress = delegate(object sender, ProgressChangedEventArgs e)
            {
                OnProgress(startProgress + (int)(e.ProgressPercentage * progressWeight));
            };
            IAsyncTaskStepEventHandler onStep = delegate(object sender, IAsyncTaskStepEventArgs e)
            {
                OnStepChanged(e);
            };
            if (progressWeight > 0)
            {
                task.ProgressChanged += onProgress;
            }
            task.StepChanged += onStep;
            child = task;
            try
            {
                if (!CanContinue)
                {
                    task.Cancel();
                    return false;
                }
                if (!task.IsStarted)
                {
                    IAsyncTaskControl control = task as IAsyncTaskControl;
                    if (control != null)
                    {
                        control.Start();
                    }
                }
                int index = WaitHandle.WaitAny(new WaitHandle[] { task.AsyncWaitHandle, stopEvent }, millisecondsTimeout);
                if (index != 0)
                {
                    // This task stopped first: the child goes too.
                    if (index == 1)
                    {
                        task.Cancel();
                    }
                    return false;
                }
                return task.IsSuccessCompleted;
            }
            finally
            {
                child = null;
                task.ProgressChanged -= onProgress;
                task.StepChanged -= onStep;
            }
        }

        #endregion

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases what the task holds; the wait handles stay usable for late waiters.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        #endregion
    }
}
