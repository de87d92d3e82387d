using System;
using System.Collections.Generic;

namespace ZALRELIN.Device
{
    /// <summary>
    /// A task that reads lines of text: each line its work hands to OnNewOutputLine is raised as
    /// NewOutputLine and kept (unless NeedOutput is off); Output joins the kept lines and is the
    /// task's result unless the work set another. ErrorCode keeps the code of a failure.
    /// </summary>
    public class AsyncReadLineTask : AsyncTask, IAsyncReadLineTask
    {
        private readonly List<string> lines = new List<string>();

        public AsyncReadLineTask(SyncCompletedHandler completed, object userState)
            : base(completed, userState)
        {
            NeedOutput = true;
        }

        public event EventHandler<AsyncTaskReadLineEventArgs> NewOutputLine;

        /// <summary>
        /// Whether lines are kept in Output; a long-running watch turns it off and only raises them.
        /// </summary>
        public bool NeedOutput { get; set; }

        /// <summary>
        /// The error code the work found (e.g. a tool's exit code); 0 when none.
        /// </summary>
        public int ErrorCode { get; set; }

        /// <summary>
        /// The outcome the work reached so far.
        /// </summary>
        public bool IsSuccess { get; protected set; }

        /// <summary>
        /// The kept lines joined by line breaks.
        /// </summary>
        public string Output
        {
            get
            {
                lock (lines)
                {
                    return string.Join(Environment.NewLine, lines);
                }
            }
        }

        public override object Result { get { return UserResult ?? Output; } }

        /// <summary>
        /// Keeps the line (when NeedOutput) and raises NewOutputLine.
        /// </summary>
        protected void OnNewOutputLine(string line)
        {
            if (NeedOutput)
            {
                lock (lines)
                {
                    lines.Add(line);
                }
            }
            EventHandler<AsyncTaskReadLineEventArgs> handler = NewOutputLine;
            if (handler != null)
            {
                handler(this, new AsyncTaskReadLineEventArgs(this, line));
            }
        }

        /// <summary>
        /// Completes the task now with the given outcome; the error's message becomes the error text.
        /// </summary>
        protected void DoComplete(bool success, Exception error)
        {
            IsSuccess = success;
            if (error != null)
            {
                ErrorText = error.Message;
            }
            FireCompleted(success);
        }
    }
}
