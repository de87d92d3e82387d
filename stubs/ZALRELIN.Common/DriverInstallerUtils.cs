// Replacement for the outside ZALRELIN.Common.DriverInstallerUtils: ends a process (the driver installer's helper the adb client calls on Windows).
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace ZALRELIN.Common
{
    public static class DriverInstallerUtils
    {
        /// <summary>
        /// Kills the process; one that already exited, or may not be killed, is logged.
        /// </summary>
        public static void KillProcess(Process process, string name)
        {
            try
            {
                process.Kill();
            }
            catch (Exception e)
            {
                if (!(e is InvalidOperationException || e is Win32Exception))
                    throw;
                Loger.WriteLine("Kill process " + (name ?? process.Id.ToString()) + ": " + e.Message, LogLevel.Debug);
            }
        }

        public static void KillProcess(int processId)
        {
            Process process;
            try
            {
                process = Process.GetProcessById(processId);
            }
            catch (ArgumentException)
            {
                return; // not running
            }
            using (process)
            {
                KillProcess(process, null);
            }
        }
    }
}
