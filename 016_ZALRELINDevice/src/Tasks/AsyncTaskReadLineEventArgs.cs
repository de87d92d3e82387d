using System;

namespace ZALRELIN.Device
{
    /// <summary>
    /// One line a read-line task got; raised in the thread that read it, so a handler may complete
    /// or step the task.
    /// </summary>
    public class AsyncTaskReadLineEventArgs : EventArgs
    {
        public AsyncTaskReadLineEventArgs(AsyncTask task, string result)
        {
            Task = task;
            Result = result;
        }

        public AsyncTask Task { get; private set; }
        /// <summary>
        /// The line, without its line break.
        /// </summary>
        public string Result { get; private set; }
    }
}
