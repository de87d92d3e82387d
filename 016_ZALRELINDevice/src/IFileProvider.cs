using System.IO;

namespace ZALRELIN.Device
{
    /// <summary>
    /// Source of a file's content, e.g. for a Put to the device.
    /// </summary>
    public interface IFileProvider : IFileSystemInfoExists, IFileSystemInfoLength
    {
        /// <summary>
        /// Opens the content for reading; null when there is none.
        /// </summary>
        Stream OpenRead(FileOptions options);

        /// <summary>
        /// File name (no path) the content should get at its destination.
        /// </summary>
        string GetFileName();
    }
}
