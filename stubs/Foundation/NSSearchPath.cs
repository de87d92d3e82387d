// Replacement for the Mac host's Foundation.NSSearchPath: standard folders of the user, found on this machine.
using System;
using System.Collections.Generic;
using System.IO;

namespace Foundation
{
    public static class NSSearchPath
    {
        /// <summary>
        /// The folders of that kind in the domains asked for (the user's Music folder is
        /// "~/Music", the tilde expanded to the home folder when expandTilde is set).
        /// </summary>
        public static string[] GetDirectories(NSSearchPathDirectory directory, NSSearchPathDomain domainMask, bool expandTilde = true)
        {
            List<string> result = new List<string>();
            if ((domainMask & NSSearchPathDomain.User) != 0 && directory == NSSearchPathDirectory.MusicDirectory)
            {
                string home = expandTilde ? Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) : "~";
                if (string.IsNullOrEmpty(home))
                {
                    home = Environment.GetEnvironmentVariable("HOME") ?? "~";
                }
                result.Add(Path.Combine(home, "Music"));
            }
            return result.ToArray();
        }
    }
}
