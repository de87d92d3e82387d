/*
 * Prepares a hidden, no-shell process start for the fastboot executable and hands it to
 * AsyncProcessTask. If the configured path does not exist, only its file name is kept. A non-empty
 * serial is put in front of the caller's arguments, so ("ABC", "devices") becomes "-s ABC
 * devices", while a null or empty serial passes the arguments unchanged.
 */
using System.Diagnostics;
using System.IO;
using ZALRELIN.Configuration;
using ZALRELIN.Device;
using ZALRELIN.Device.Android;
namespace ZALRELIN.Device.Android
{
    internal class FastbootProcessTask : AsyncProcessTask
    {
        public FastbootProcessTask(string deviceSN, string arguments, SyncCompletedHandler completed, object userState)
            : base(GetStartInfo(deviceSN, arguments), completed, userState)
        { }

        private static ProcessStartInfo GetStartInfo(string deviceSN, string arguments)
        {
            string filePath = BaseConfig.Instance.Drivers.FastbootPath;
            FileInfo file = new FileInfo(filePath);
            if (!file.Exists)
            {
                filePath = file.Name;
            }

            ProcessStartInfo startInfo = new ProcessStartInfo(filePath, CombineArgument(deviceSN, arguments));
            startInfo.CreateNoWindow = true;
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            startInfo.UseShellExecute = false;

            return startInfo;
        }

        private static string CombineArgument(string deviceSN, string arguments)
        {
            if (!string.IsNullOrEmpty(deviceSN))
            {
                return string.Format("-s {0} ", deviceSN) + arguments;
            }
            else
            {
                return arguments;
            }
        }
    }
}
