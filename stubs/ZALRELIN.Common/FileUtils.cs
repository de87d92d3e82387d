// Replacement for the outside ZALRELIN.Common.FileUtils: opens links in the browser and deletes folders with retries.
using System;
using System.Diagnostics;
using System.IO;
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
                if (Path.DirectorySeparatorChar == '\\')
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

        /// <summary>
        /// Deletes a folder, trying again up to <paramref name="retryCount"/> more times (files may be briefly locked).
        /// Never throws; true when the folder is gone.
        /// </summary>
        public static bool SafeDeleteDirectory(string path, bool recursive, int retryCount)
        {
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    if (Directory.Exists(path))
                        Directory.Delete(path, recursive);
                    return true;
                }
                catch (Exception e)
                {
                    if (attempt >= retryCount)
                    {
                        Loger.WriteLine("SafeDeleteDirectory " + path + ": ", e);
                        return false;
                    }
                    Thread.Sleep(200);
                }
            }
        }
    }
}
