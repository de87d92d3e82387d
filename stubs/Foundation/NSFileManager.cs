// Replacement for the Mac host's Foundation.NSFileManager: file system figures read through System.IO.DriveInfo.
using System;
using System.IO;

namespace Foundation
{
    public class NSFileManager
    {
        static readonly NSFileManager defaultManager = new NSFileManager();

        public static NSFileManager DefaultManager
        {
            get { return defaultManager; }
        }

        /// <summary>
        /// Attributes of the mounted file system holding path (the longest matching mount
        /// point); null when the path does not exist or cannot be read.
        /// </summary>
        public NSFileSystemAttributes GetFileSystemAttributes(string path)
        {
            try
            {
                string full = Path.GetFullPath(path);
                if (!File.Exists(full) && !Directory.Exists(full))
                {
                    return null;
                }
                DriveInfo best = null;
                foreach (DriveInfo drive in DriveInfo.GetDrives())
                {
                    string root = drive.RootDirectory.FullName;
                    bool holds = full.StartsWith(root, StringComparison.Ordinal)
                        && (root.EndsWith(Path.DirectorySeparatorChar.ToString()) || full.Length == root.Length || full[root.Length] == Path.DirectorySeparatorChar);
                    if (holds && (best == null || root.Length > best.RootDirectory.FullName.Length))
                    {
                        best = drive;
                    }
                }
                return best == null ? null : new NSFileSystemAttributes((ulong)best.AvailableFreeSpace);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
