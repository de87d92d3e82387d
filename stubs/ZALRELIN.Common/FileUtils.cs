// Replacement for the outside ZALRELIN.Common.FileUtils: opens links in the browser.
using System;
using System.Diagnostics;
using System.Threading;

namespace ZALRELIN.Common
{
    public static class FileUtils
    {
        /// <summary>
        /// Opens <paramref name="url"/> with the system's handler (browser); in the background when <paramref name="async"/>.
        /// False when the url is empty or could not be started synchronously.
        /// </summary>
        public static bool OpenUrl(string url, bool async)
        {
            if (string.IsNullOrEmpty(url))
                return false;
            if (async)
            {
                ThreadPool.QueueUserWorkItem(state => Start(url));
                return true;
            }
            return Start(url);
        }

        private static bool Start(string url)
        {
            try
            {
                if (OSUtils.IsWindows)
                    Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
                else
                    Process.Start(new ProcessStartInfo("xdg-open", "\"" + url.Replace("\"", "%22") + "\"") { UseShellExecute = false });
                return true;
            }
            catch (Exception e)
            {
                Loger.WriteLine("OpenUrl " + url + ": ", e);
                return false;
            }
        }
    }
}
