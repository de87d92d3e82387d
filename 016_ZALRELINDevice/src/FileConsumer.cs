using System.IO;

namespace ZALRELIN.Device
{
    /// <summary>
    /// A local file as the destination of a transfer. Create makes the parent folder when needed
    /// and replaces an existing file.
    /// </summary>
    public class FileConsumer : MutableFileInfo, IFileConsumer
    {
        public FileConsumer(string path)
            : base(path)
        {
        }

        public FileConsumer(FileInfo fileInfo)
            : base(fileInfo)
        {
        }

        public Stream Create(FileOptions options)
        {
            string directory = Path.GetDirectoryName(FullName);
            if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
                Directory.CreateDirectory(directory);
            return new FileStream(FullName, FileMode.Create, FileAccess.Write, FileShare.Read, 4096, options);
        }
    }
}
