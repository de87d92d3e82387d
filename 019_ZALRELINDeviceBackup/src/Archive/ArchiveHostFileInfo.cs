/*
 * Adapts a file on the local disk to the archive file interface by forwarding each member to a
 * wrapped FileInfo. Reads and writes open plain file streams, copying from a stream is not
 * supported, and depth is fixed at -1.
 */
using System;
using System.IO;


namespace ZALRELIN.Device.Backup.Archive
{
    public class ArchiveHostFileInfo : IArchiveFileInfo, IArchiveFileSystemInfo
    {
        private FileInfo fileInfo;

        public ArchiveHostFileInfo(FileInfo fileInfo)
        {
            this.fileInfo = fileInfo;
        }

        public ArchiveHostFileInfo(string fullName)
        {
            this.fileInfo = new FileInfo(fullName);
        }


        public long Length
        {
            // FileInfo.Length throws when the file does not exist.
            get { return fileInfo.Length; }
        }

        public string DirectoryName
        {
            get { return fileInfo.DirectoryName; }
        }

        public IArchiveDirectoryInfo Directory
        {
            // Wraps the parent folder so callers stay within the interface types.
            get { return new ArchiveHostDirectoryInfo(fileInfo.Directory); }
        }

        public Stream OpenRead()
        {
            return fileInfo.OpenRead();
        }

        public Stream Create()
        {
            // FileInfo.Create creates or overwrites the file and returns a writable stream that
            // the caller must dispose.
            return fileInfo.Create();
        }

        public void Create(Stream stream)
        {
            // Copying from a stream has no host-file version, so every call throws.
            throw new NotSupportedException();
        }

        public string Name
        {
            get { return fileInfo.Name; }
        }

        public string FullName
        {
            get { return fileInfo.FullName; }
        }


        public string Extension
        {
            get
            {
                return this.fileInfo.Extension;
            }
        }


        public DateTime CreationTime
        {
            get
            {
                return fileInfo.CreationTime;
            }
            set
            {
                fileInfo.CreationTime = value;
            }
        }

        public DateTime LastWriteTime
        {
            get
            {
                return fileInfo.LastWriteTime;
            }
            set
            {
                fileInfo.LastWriteTime = value;
            }
        }

        public FileSystemType FileType
        {
            get { return FileSystemType.File; }
        }

        public bool Exists
        {
            get { return this.fileInfo.Exists; }
        }

        public int Depth
        {
            // Fixed at -1, where host folders give 0 and archive items give slash counts.
            get { return -1; }
        }

        public void Delete()
        {
            // FileInfo.Delete does not fail when the file is already missing.
            this.fileInfo.Delete();
        }
    }
}
