// Replacement for the Mac host's Foundation.NSSearchPath: standard folders of the user, found on this machine.
using System;
using System.IO;

namespace Foundation
{
    public static class NSSearchPath
    {
        /// <summary>
        /// The folders of that kind in the domains asked for. The program asks only for the user's
        /// Music folder with the tilde expanded: "Music" in the home folder.
        /// </summary>
        public static string[] GetDirectories(NSSearchPathDirectory directory, NSSearchPathDomain domainMask, bool expandTilde = true)
        {
            return new string[] { Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Music") };
        }
    }
}
