// Replacement for the Mac host's Foundation.NSFileSystemAttributes: figures of the file system that holds a path.
namespace Foundation
{
    public class NSFileSystemAttributes
    {
        internal NSFileSystemAttributes(ulong freeSize)
        {
            FreeSize = freeSize;
        }

        /// <summary>
        /// Bytes free for this user.
        /// </summary>
        public ulong FreeSize { get; private set; }
    }
}
