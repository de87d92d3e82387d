// Stand-in for the outside WAF service's own log: lines go to the trace and to WAF.log in WAF.LogPath.
using System;
using System.Diagnostics;
using System.IO;

namespace Syromex.AppFramework.Foundation
{
    internal static class WAFLog
    {
        public static void Write(string message)
        {
            Trace.WriteLine("<WAF> " + message);
            if (string.IsNullOrEmpty(WAF.LogPath))
            {
                return;
            }
            try
            {
                Directory.CreateDirectory(WAF.LogPath);
                File.AppendAllText(Path.Combine(WAF.LogPath, "WAF.log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + message + Environment.NewLine);
            }
            catch (Exception)
            {
            }
        }
    }
}
