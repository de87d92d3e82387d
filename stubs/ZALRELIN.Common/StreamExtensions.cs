// Replacement for the outside ZALRELIN.Common stream helpers.
using System.IO;

namespace ZALRELIN.Common
{
    public static class StreamExtensions
    {
        /// <summary>
        /// The stream behind a read buffer (one large buffer for a sequential scan).
        /// </summary>
        public static Stream Buffered(this Stream stream, FileOptions options)
        {
            return new BufferedStream(stream, (options & FileOptions.SequentialScan) != 0 ? 256 * 1024 : 4096);
        }
    }
}
