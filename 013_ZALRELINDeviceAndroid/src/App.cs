/*
 * Starts app uninstall, install and move operations on an Android device as asynchronous tasks.
 * Each task wraps one lower-level ADB task and runs it through ExecuteTask. The static helper
 * builds each task, starts it and hands it back, so completion reaches callers through the
 * SyncCompletedHandler and userState passed in. The install and move tasks turn the text reported
 * by the inner task into a success flag; install also sets ErrorText and ErrorCode. The uninstall
 * task reports an offline device as a NotAvailable completion.
 */
using System;
using System.Text;
using ZALRELIN.Common;

namespace ZALRELIN.Device.Android
{
    public static class AndroidAppHelper
    {
	    public static AppUninstallTask UnInstallApp(string deviceSN, string packageName, AndroidAppUninstallOptions options, SyncCompletedHandler completed, object userState)
		{
            AppUninstallTask task = new AppUninstallTask(deviceSN, packageName, options, completed, userState);
			// The task is started before it is returned, so the caller always receives a running
			// task.
			task.Start();
            return task;
		}

        public static AppInstallTask InstallApp(string deviceSN, IFileProvider source, AndroidAppInstallMedia installMedia, AndroidAppInstallOptions options, SyncCompletedHandler completed, object userState)
		{
            AppInstallTask task = new AppInstallTask(deviceSN, source, installMedia, options, completed, userState);
			task.Start();
			return task;
		}

        public static AppMovePlaceTask MoveAppPlace(string deviceSN, string remotePath, AndroidAppInstallMedia installMedia, AndroidAppInstallOptions options, SyncCompletedHandler completed, object userState)
		{
			// The remotePath argument is passed on as the task's packageName.
			AppMovePlaceTask task = new AppMovePlaceTask(deviceSN, remotePath, installMedia, options, completed, userState);
			task.Start();
			return task;
		}
    }

    public class AppUninstallTask : AsyncReadLineTask
    {
        private string deviceSN;
        private string packageName;
        private AndroidAppUninstallOptions options;

        public AppUninstallTask(string deviceSN, string packageName, AndroidAppUninstallOptions options, SyncCompletedHandler completed, object userState)
            : base(completed, userState)
        {
            this.deviceSN = deviceSN;
            this.packageName = packageName;
            this.options = options;
        }

        /// <summary>
        /// A null or empty serial skips the work and returns IsSuccess unchanged. Otherwise the
        /// nested shell uninstall task's result is returned directly. If that task throws
        /// AdbDeviceOfflineException, this task completes as NotAvailable with the exception and
        /// then returns IsSuccess.
        /// </summary>
        protected override bool OnWork(object userState)
        {
            if (!string.IsNullOrEmpty(deviceSN))
            {
                long ticks = Environment.TickCount;
                try
                {
                    ADBShellUninstallTask task = new ADBShellUninstallTask(deviceSN, packageName, options, null, null);
                    return ExecuteTask(task);
                }

                catch (AdbDeviceOfflineException ex)
                {
                    OnCompleted(SyncResult.NotAvailable, ex);
                }
            }

            return this.IsSuccess;
        }
        protected void OnCompleted(SyncResult syncState)
        {
            OnCompleted(syncState, null);
        }
        /// <summary>
        /// Only SyncResult.Success counts as success; any other result, such as NotAvailable,
        /// completes the task as failed.
        /// </summary>
        private void OnCompleted(SyncResult result, Exception exception)
        {
            DoComplete(result == SyncResult.Success, exception);
        }
    }

    public class AppInstallTask : AsyncReadLineTask
    {
        private string deviceSN;
        private AndroidAppInstallMedia installMedia;
        private AndroidAppInstallOptions options;
        private IFileProvider source;

        internal AppInstallTask(string deviceSN, IFileProvider source, AndroidAppInstallMedia installMedia, AndroidAppInstallOptions options, SyncCompletedHandler completed, object userState)
            : base(completed, userState)
        {
            this.options = options;
            this.source = source;
            this.installMedia = installMedia;
            this.deviceSN = deviceSN;
        }

        /// <summary>
        /// A null serial returns IsSuccess without installing. A source that is missing or zero
        /// bytes long returns false before ADB is called.
        /// </summary>
        protected override bool OnWork(object userState)
        {
            Loger.WriteLine("installing app : "+source.GetFileName(),LogLevel.Info);

            if (deviceSN != null)
            {
                if (!source.Exists || source.Length == 0)
                {
                    return false;
                }
                long ticks = Environment.TickCount;
                var sbText = new StringBuilder();
                string errorText = string.Empty;
                // A cancel before the first attempt skips the install and falls through to
                // returning IsSuccess.
                while (!IsCancelled)
                {
                    sbText.Length = 0;
                    ADBInstallTask task = new ADBInstallTask(deviceSN, source, installMedia, options, null, null);
                    if (ExecuteTask(task))
                    {
                        return true;
                    }
                    else
                    {
                        // Joins the inner task's Result (when it is a string) and its ErrorText
                        // with a newline, then trims and lowercases the text, so the checks below
                        // match substrings regardless of case. For example, "Failure [X]" plus
                        // "Device offline" becomes "failure [x]" and "device offline" on two
                        // lines, which hits the first check.
                        errorText = (task.Result as string) + Environment.NewLine + task.ErrorText;
                        System.Diagnostics.Trace.WriteLine("ADB install App: " + errorText);
                        if (errorText != null)
                        {
                            errorText = errorText.Trim().ToLower();
                            // The checks run in order and the first match wins. Offline sets code
                            // 2 and not found sets code 3. A daemon failure sets only the text
                            // "protocol failure", and invalid uri sets only code 8.
                            if (errorText.Contains("device offline"))
                            {
                                this.ErrorText = "device offline";
                                this.ErrorCode = 2;
                                return false;
                            }
                            if (errorText.Contains("device not found"))
                            {
                                this.ErrorText = "device not found";
                                this.ErrorCode = 3;
                                return false;
                            }
                            if (errorText.Contains("cannot connect to daemon"))//启动失败
                            {
                                this.ErrorText = "protocol failure";
                                return false;
                            }

                            if (errorText.Contains("install failed invalid uri"))
                            {
                                this.ErrorCode = 8;
                                return false;
                            }
                            // A copy failure sets text and code only for permission denied (31) or
                            // no space left (9). Any other copy failure returns false with
                            // ErrorText and ErrorCode left as they were.
                            if (errorText.Contains("failed to copy"))
                            {
                                if (errorText.Contains("permission denied"))
                                {
                                    this.ErrorText = "permission denied";
                                    ErrorCode = 31;
                                }
                                else if (errorText.Contains("no space left on device"))
                                {
                                    this.ErrorText = "Insufficient storage space";
                                    this.ErrorCode = 9;
                                }
                                return false;
                            }
                            else if (sbText.Length > 0)
                            {
                                errorText = sbText.ToString();
                                break;
                            }
                            else if (!errorText.Contains("failure"))
                                errorText = string.Empty;
                        }
                        return false;
                    }
                }
            }
            return IsSuccess;
        }
        /// <summary>
        /// Cancels the task when an output line, once trimmed, is exactly "- waiting for device -".
        /// </summary>
        private void task_NewOutputLine(object sender, AsyncTaskReadLineEventArgs e)
        {
            if (e.Result.Trim() == "- waiting for device -")
            {
                Cancel();
            }
        }
    }

    public class AppMovePlaceTask : AsyncReadLineTask
    {
        private string deviceSN;
        private AndroidAppInstallMedia installMedia;
        private AndroidAppInstallOptions options;
        private string packageName;

        internal AppMovePlaceTask(string deviceSN, string packageName, AndroidAppInstallMedia installMedia, AndroidAppInstallOptions options, SyncCompletedHandler completed, object userState)
            : base(completed, userState)
        {
            this.options = options;
            this.packageName = packageName;
            this.installMedia = installMedia;
            this.deviceSN = deviceSN;
        }

        /// <summary>
        /// Runs the shell install task for packageName and inspects its text only when that task
        /// succeeds; a failed inner task gives false.
        /// </summary>
        protected override bool OnWork(object userState)
        {
            bool success = false;
            var sbText = new StringBuilder();
            string errorText = string.Empty;
            ADBShellInstallTask task = new ADBShellInstallTask(deviceSN, packageName, installMedia, options, null, null);
            if (ExecuteTask(task))
            {
                errorText = (task.Result as string) + Environment.NewLine + task.ErrorText;
                System.Diagnostics.Trace.WriteLine("ADB move App place : " + ErrorText);
                if (errorText != null)
                {
                    errorText = errorText.ToLower();
                    // An offline device is raised as AdbDeviceOfflineException rather than
                    // returned as false, so it propagates out of this method.
                    if (errorText.Contains("device offline"))
                    {
                        throw new AdbDeviceOfflineException();
                    }
                    // Success means "success" appears anywhere in the lowercased text, even
                    // alongside a failure line.
                    if (errorText.Contains("success"))
                    {
                        success = true;
                    }
                    // Finds the first line starting with "failure " and strips the brackets from
                    // its reason. For example, "failure [insufficient_storage]" yields
                    // "insufficient_storage".
                    string[] strs = errorText.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var s in strs)
                    {
                        if (s.StartsWith("failure "))
                        {
                            sbText.Append(s.Substring("failure ".Length).TrimStart('[').TrimEnd(']'));
                            break;
                        }
                    }
                    if (sbText.Length > 0)
                    {
                        errorText = sbText.ToString();
                    }
                }
            }
            return success;
        }
    }
}
