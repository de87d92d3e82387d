/*
 * Installs an APK by running the adb executable as a child process instead of talking to the
 * server socket. The constructor copies the source to a local temp file. OnWork then runs adb
 * install against the chosen serial and judges success by the text adb prints to standard output.
 */
using System;
using System.Diagnostics;
using System.IO;
using ZALRELIN.Common;
using ZALRELIN.Configuration;
using ZALRELIN.Device;

namespace ZALRELIN.Device.Android
{
    internal class ADBRawInstallTask : AsyncTask
    {
        private string apkPath;
        private string deviceSn;
        private string adbPath;
        /// <summary>
        /// If the configured adb path does not exist, only its file name is kept, so the process
        /// start must find adb by name.
        /// </summary>
        public ADBRawInstallTask(IFileProvider source, string deviceSn)
        {
            this.deviceSn = deviceSn;
            this.adbPath = BaseConfig.Instance.Drivers.ADBPath;
            FileInfo file = new FileInfo(adbPath);
            if (!file.Exists)
            {
                adbPath = file.Name;
            }

            // The temp file gets a braced GUID name, so concurrent tasks do not collide; the whole
            // source is copied at construction time.
            this.apkPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("B") + ".apk");
            IFileProviderHelper.CopyTo(source, apkPath, (int)source.Length);
        }

        protected override bool OnWork(object workUserState)
        {
            // Always passes -r, whatever install options the caller chose. Serial and path are
            // quoted so spaces survive argument parsing.
            string cmdStr = "-s \"" + deviceSn + "\" install " + "-r \"" + apkPath + "\"";
            string result = RunExec(adbPath, cmdStr);
            // Any occurrence of "Success" in standard output, in any case, counts as installed.
            if (result.IndexOf("Success", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return true;
            }
            return false;
        }

        private static string RunExec(string exec, string args)
        {
            using (Process command = new Process())
            {
                command.StartInfo.FileName = exec;
                command.StartInfo.UseShellExecute = false;
                command.StartInfo.RedirectStandardInput = true;
                command.StartInfo.RedirectStandardOutput = true;
                command.StartInfo.RedirectStandardError = true;
                command.StartInfo.CreateNoWindow = true;
                command.StartInfo.Arguments = args;
                command.Start();
                // Standard output is read to the end before WaitForExit, so a full output pipe
                // cannot stall the child while the parent waits.
                string output = command.StandardOutput.ReadToEnd();
                command.WaitForExit();
                command.Close();

                return output;
            }
        }
    }
}
