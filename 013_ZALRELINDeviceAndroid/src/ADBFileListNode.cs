using System;

namespace ZALRELIN.Device.Android
{
    /// <summary>
    /// A file or folder on the device as the sync protocol tells of it.
    /// </summary>
    internal class ADBFileListNode
    {
        public string Name { get; set; }
        /// <summary>
        /// Unix mode: the file type bits and the permissions.
        /// </summary>
        public int Mode { get; set; }
        public long Length { get; set; }
        public DateTime Time { get; set; }
    }
}
