using System.IO;

namespace ZALRELIN.Device
{
    /// <summary>
    /// A local file as the source of a transfer. The file is only looked at when it is read, so a
    /// missing file shows as Exists == false and OpenRead == null.
    /// </summary>
    public class FileProvider : MutableFileInfo, IFileProvider
    {
        private readonly string fileName;

        public FileProvider(string path)
            : base(path)
        {
        }

        /// <param name="fileInfo">Local file</param>
        /// <param name="fileName">Name the content gets at its destination (null: the file's own name)</param>
        public FileProvider(FileInfo fileInfo, string fileName)
            : base(fileInfo)
        {
            this.fileName = fileName;
        }

        public Stream OpenRead(FileOptions options)
        {
            if (!Exists)
                return null;
            return new FileStream(FullName, FileMode.Open, FileAccess.Read, FileShare.Read, 4096, options);
        }

        public string GetFileName()
        {
            return string.IsNullOrEmpty(fileName) ? Name : fileName;
        }
    }
}
