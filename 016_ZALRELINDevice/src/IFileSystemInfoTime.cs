using System;

namespace ZALRELIN.Device
{
    /// <summary>
    /// Time part of a file-system object; both times can be set, e.g. after a copy.
    /// </summary>
    public interface IFileSystemInfoTime
    {
        /// <summary>
        /// Creation time, local time.
        /// </summary>
        DateTime CreationTime { get; set; }

        /// <summary>
        /// Last write time, local time.
        /// </summary>
        DateTime LastWriteTime { get; set; }
    }
}
