using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;

namespace ZALRELIN.Device
{
    /// <summary>
    /// How long a process task waits for its process.
    /// </summary>
    public enum ExecuteWait
    {
        /// <summary>
        /// Done once the process started (e.g. one that starts a server and may go on running).
        /// </summary>
        None,
        /// <summary>
        /// Done when the process exited: its exit code is the task's error code, 0 is success.
        /// </summary>
        WaitForExit,
    }

    /// <summary>
    /// Runs a program: the lines it writes to its standard output and error are the task's output
    /// lines. Cancelling the task kills the process.
    /// </summary>
    public class AsyncProcessTask : AsyncReadLineTask
    {
        private readonly ProcessStartInfo startInfo;
        private readonly ExecuteWait wait;
        private readonly object processSync = new object();
        private Process process;

        public AsyncProcessTask(ProcessStartInfo startInfo, SyncCompletedHandler completed, object userState)
            : this(startInfo, ExecuteWait.WaitForExit, completed, userState)
        {
        }

        public AsyncProcessTask(ProcessStartInfo startInfo, ExecuteWait wait, SyncCompletedHandler completed, object userState)
            : base(completed, userState)
        {
            this.startInfo = startInfo;
            this.wait = wait;
        }

        protected override bool OnWork(object workUserState)
        {
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardOutput = true;
            startInfo.RedirectStandardError = true;
            Process started = new Process { StartInfo = startInfo };
            // Each stream ends with a null line; both must have ended before the output is whole.
            CountdownEvent streamsEnded = new CountdownEvent(2);
            DataReceivedEventHandler onLine = delegate(object sender, DataReceivedEventArgs e)
            {
                if (e.Data != null)
                {
                    OnNewOutputLine(e.Data);
                }
                else if (!streamsEnded.IsSet)
                {
                    streamsEnded.Signal();
                }
            };
            started.OutputDataReceived += onLine;
            started.ErrorDataReceived += onLine;
            try
            {
                started.Start();
            }
            catch (Win32Exception error)
            {
                // No such program, or it may not be run.
                ErrorText = startInfo.FileName + ": " + error.Message;
                started.Dispose();
                return false;
            }
            lock (processSync)
            {
                process = started;
            }
            started.BeginOutputReadLine();
            started.BeginErrorReadLine();
            if (wait == ExecuteWait.None)
            {
                return true;
            }

            try
            {
                while (!started.WaitForExit(100))
                {
                    if (!CanContinue)
                    {
                        CloseProcess(true);
                        return false;
                    }
                }
                // A child the program left running may hold the streams open: wait a little only.
                streamsEnded.Wait(3000);
                ErrorCode = started.ExitCode;
                return ErrorCode == 0;
            }
            finally
            {
                lock (processSync)
                {
                    if (process == started)
                    {
                        process = null;
                    }
                }
                started.Dispose();
            }
        }

        /// <summary>
        /// Lets go of the process, killing it first when kill is set and it still runs. A task
        /// that waits for its process ends then and releases it itself.
        /// </summary>
        public void CloseProcess(bool kill)
        {
            Process closing;
            lock (processSync)
            {
                closing = process;
                process = null;
            }
            if (closing == null)
            {
                return;
            }
            if (kill)
            {
                try
                {
                    if (!closing.HasExited)
                    {
                        closing.Kill();
                    }
                }
                catch (InvalidOperationException)
                {
                    // It exited meanwhile.
                }
                catch (Win32Exception error)
                {
                    Trace.WriteLine("AsyncProcessTask " + Name + " kill: " + error.Message);
                }
            }
            if (wait == ExecuteWait.None)
            {
                closing.Dispose();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                CloseProcess(false);
            }
            base.Dispose(disposing);
        }
    }
}
