using System.ComponentModel;

namespace ZALRELIN.Device
{
    /// <summary>
    /// Raised by a task when it enters a named step; the task reads Handled and Cancel back.
    /// </summary>
    public class AsyncTaskStepEventArgs : ProgressChangedEventArgs, IAsyncTaskStepEventArgs
    {
        public AsyncTaskStepEventArgs(IAsyncTask task, object userState, string name, object value, string valueName, TaskCompletedStatus status)
            : base(task == null ? 0 : task.ProgressPercentage, userState)
        {
            Task = task;
            Name = name;
            Value = value;
            ValueName = valueName ?? (value == null ? null : value.ToString());
            Status = status;
        }

        public IAsyncTask Task { get; private set; }
        public string Name { get; private set; }
        public object Value { get; private set; }
        public string ValueName { get; private set; }
        public TaskCompletedStatus Status { get; private set; }
        public bool Handled { get; set; }
        public bool Cancel { get; set; }
    }
}
