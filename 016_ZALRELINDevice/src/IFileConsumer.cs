using System.IO;

namespace ZALRELIN.Device
{
    /// <summary>
    /// Destination of a file's content, e.g. for a Get from the device.
    /// </summary>
    public interface IFileConsumer
    {
        /// <summary>
        /// Creates (or truncates) the destination and opens it for writing.
        /// </summary>
        Stream Create(FileOptions options);
    }
}
