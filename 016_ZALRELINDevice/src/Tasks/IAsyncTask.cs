using System;
using System.ComponentModel;

namespace ZALRELIN.Device
{
    /// <summary>
    /// A running or finished asynchronous device operation, with its step and completion events.
    /// </summary>
    public interface IAsyncTask : IAsyncResult, ISyncTaskEvents, IDisposable
    {
        event IAsyncTaskStepEventHandler StepChanged;
        event SyncCompletedHandler Completed;
        string Name { get; }
        bool IsStarted { get; }
        bool IsCancelled { get; }
        bool IsSuccessCompleted { get; }
        object Result { get; }
        string ErrorText { get; }
        int ProgressPercentage { get; }
        void Cancel();
        /// <summary>
        /// Waits until the task completes; true when it completed with success.
        /// </summary>
        bool WaitDone();
        bool WaitDone(int millisecondsTimeout);
        IAsyncTaskCompletedEventArgs WaitResult(int millisecondsTimeout);
    }

    /// <summary>
    /// Progress event of a task.
    /// </summary>
    public interface ISyncTaskEvents
    {
        event ProgressChangedEventHandler ProgressChanged;
    }

    /// <summary>
    /// Start and stop control of a task.
    /// </summary>
    public interface IAsyncTaskControl : IAsyncTask
    {
        bool Start();
    }

    /// <summary>
    /// What a running task offers the code it runs: child tasks, steps, progress and cancellation.
    /// </summary>
    public interface IAsyncTaskExecution
    {
        bool IsCancelled { get; }
        bool CanContinue { get; }
        TimeSpan WorkingTime { get; }
        bool ExecuteTask(IAsyncTask task);
        bool ExecuteTask(IAsyncTask task, double progressWeight);
        bool ExecuteTask(IAsyncTask task, string stepName, object stepValue, double progressWeight);
        bool WaitTaskDone(IAsyncTask task, int millisecondsTimeout, double progressWeight);
        bool OnStepChanging(string name, object value);
        void OnStepChanged(double stepProgress);
        void OnProgress(int percent);
        void FireCompleted(bool success);
        bool Sleep(int milliseconds);
    }

    /// <summary>
    /// The outcome of a finished task.
    /// </summary>
    public interface IAsyncTaskCompletedEventArgs
    {
        /// <summary>
        /// The value the task produced.
        /// </summary>
        object Result { get; }
        object UserState { get; }
        bool Cancelled { get; }
        bool IsSuccessCompleted { get; }
        string ErrorText { get; }
        Exception Error { get; }
        TimeSpan ElapsedTime { get; }
    }

    /// <summary>
    /// A named step of a task; handlers may mark it handled or cancel it.
    /// </summary>
    public interface IAsyncTaskStepEventArgs
    {
        IAsyncTask Task { get; }
        string Name { get; }
        object Value { get; }
        string ValueName { get; }
        int ProgressPercentage { get; }
        bool Handled { get; set; }
        bool Cancel { get; set; }
    }

    public delegate void IAsyncTaskStepEventHandler(object sender, IAsyncTaskStepEventArgs e);
}
