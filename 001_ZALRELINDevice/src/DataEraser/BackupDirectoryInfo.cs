using System.IO;

namespace ZALRELIN.Device.DataEraser
{
    /// <summary>
    /// The folder an iPhone's data is backed up into to be erased.
    /// </summary>
    public class BackupDirectoryInfo
    {
        public BackupDirectoryInfo(string fullName)
        {
            FullName = fullName;
        }

        public string FullName { get; private set; }

        /// <summary>
        /// The photo library's database (it keeps the places photos were taken at).
        /// </summary>
        public string PhotoDBFullPath
        {
            get { return Path.Combine(FullName, "Photos.sqlite"); }
        }
    }
}
