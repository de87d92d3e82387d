using System;

namespace ZALRELIN.Device
{
    public delegate void SyncCompletedHandler(object sender, SyncCompletedEventArgs e);
    public delegate void SyncItemCompletedHandler(object sender, SyncItemCompletedEventArgs e);
    public delegate void DataItemChangeEventHandler(object sender, DataItemChangeEventArgs e);

    /// <summary>
    /// The outcome of a task, handed to its completed handlers.
    /// </summary>
    public class SyncCompletedEventArgs : EventArgs, IAsyncTaskCompletedEventArgs
    {
        public SyncCompletedEventArgs(object userState, SyncResult result, int errorCode, string message)
        {
            UserState = userState;
            Result = result;
            ErrorCode = errorCode;
            ErrorText = message;
        }

        public SyncCompletedEventArgs(IAsyncTask task, SyncResult result, object taskResult, Exception error, string errorText, object userState, TimeSpan elapsedTime)
            : this(userState, result, error == null ? 0 : -1, errorText)
        {
            Task = task;
            TaskResult = taskResult;
            Error = error;
            ElapsedTime = elapsedTime;
        }

        public IAsyncTask Task { get; private set; }
        public SyncResult Result { get; private set; }
        /// <summary>
        /// The value the task produced (its Result), e.g. a command's output.
        /// </summary>
        public object TaskResult { get; private set; }
        public object UserState { get; private set; }
        public int ErrorCode { get; private set; }
        public string ErrorText { get; private set; }
        public Exception Error { get; private set; }
        public TimeSpan ElapsedTime { get; private set; }
        public bool IsSuccessCompleted { get { return Result == SyncResult.Success; } }
        public bool Cancelled { get { return Result == SyncResult.Cancelled; } }

        object IAsyncTaskCompletedEventArgs.Result { get { return TaskResult; } }
    }

    /// <summary>
    /// The outcome of saving one item.
    /// </summary>
    public class SyncItemCompletedEventArgs : SyncCompletedEventArgs
    {
        public SyncItemCompletedEventArgs(object item, SyncCompletedEventArgs e)
            : base(e.Task, e.Result, e.TaskResult, e.Error, e.ErrorText, e.UserState, e.ElapsedTime)
        {
            Item = item;
        }

        public object Item { get; private set; }
    }

    /// <summary>
    /// One page of a paged load has been read.
    /// </summary>
    public class SyncPageReadEventArgs : EventArgs
    {
        public SyncPageReadEventArgs(int pageIndex, int count, object userState)
        {
            PageIndex = pageIndex;
            Count = count;
            UserState = userState;
        }

        public int PageIndex { get; private set; }
        public int Count { get; private set; }
        public object UserState { get; private set; }
    }

    /// <summary>
    /// An item of a list was added, removed or changed.
    /// </summary>
    public class DataItemChangeEventArgs : EventArgs
    {
        public DataItemChangeEventArgs(IDataItem item, DataItemAction action)
        {
            DataItem = item;
            Action = action;
        }

        public IDataItem DataItem { get; private set; }
        public DataItemAction Action { get; private set; }
    }
}
