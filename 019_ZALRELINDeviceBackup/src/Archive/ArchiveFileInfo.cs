/*
 * Describes one file: either an entry inside a zip archive or, through the FileInfo constructor, a
 * file on disk with no archive attached. Name, extension, size and depth are captured at
 * construction. Reading, writing, deleting and the existence check all go back to the owning
 * archive by the full entry name.
 */
using System.IO;
using System;
using System.Diagnostics;
using ZALRELIN.Common;
using WUL.Zip;

namespace ZALRELIN.Device.Backup.Archive
{
    [DebuggerDisplay("{FullName}")]
    public class ArchiveFileInfo : IArchiveFileInfo, IArchiveFileSystemInfo
    {
        private ArchiveInfo archive;
        private int depth;
        private FileInfo fileInfo;
        /// <summary>
        /// No archive is set here, so Delete does nothing. Depth is 0 and the extension drops its
        /// leading dot.
        /// </summary>
        internal ArchiveFileInfo(FileInfo fileInfo)
        {
            this.fileInfo = fileInfo;

            this.FullName = fileInfo.FullName;
            this.Name = fileInfo.Name;
            this.Extension = fileInfo.Extension.TrimStart('.');
            this.CreationTime = fileInfo.CreationTime;
            this.Length = fileInfo.Length;
            this.depth = 0;
        }

        internal ArchiveFileInfo(ArchiveInfo archive, ZipEntry entry)
        {
            this.archive = archive;

            this.FullName = entry.Name;
            this.Name = UnixPath.GetFileName(this.FullName);
            this.Extension = UnixPath.GetExtension(this.FullName);
            this.CreationTime = entry.DateTime;
            this.Length = entry.Size;
            // Depth is the slash count of the entry name, so "a/b/c.txt" gives 2, matching the
            // depth of its directory "a/b/" in ArchiveDirectoryInfo.
            this.depth = GetDepth(this.FullName);
        }

        internal ArchiveFileInfo(ArchiveInfo archive, string fileName)
        {
            this.archive = archive;

            this.FullName = fileName;
            this.Name = UnixPath.GetFileName(fileName);
            this.Extension = UnixPath.GetExtension(fileName);
            // Takes the archive's creation time, not a time from the entry.
            this.CreationTime = archive.CreationTime;
            this.depth = GetDepth(this.FullName);

            // Length is -1 when the archive has no entry by that name, as for a name about to be
            // created.
            ZipEntry entry = archive.GetEntry(fileName);
            if (entry != null)
                this.Length = entry.Size;
            else
                this.Length = -1;
        }

        private int GetDepth(string path)
        {
            int depth = 0;
            foreach (char c in path)
            {
                if (c == '/')
                    depth++;
            }

            return depth;
        }

        public void Delete()
        {
            // Only archive-backed files are removed; a disk-file wrapper has no archive and is
            // left alone.
            if (this.archive != null)
            {
                archive.Delete(FullName);
            }
        }

        public Stream OpenRead()
        {
            return archive.OpenRead(FullName);
        }

        public Stream Create()
        {
            // Returns a stream from the archive that writes a new entry under FullName.
            return archive.Create(FullName);
        }

        public void Create(Stream stream)
        {
            // Copies the given stream into a new entry named FullName.
            archive.Create(stream, FullName);
        }

        public string DirectoryName
        {
            get
            {
                string path = UnixPath.GetDirectoryName(FullName);
                return path;
            }
        }

        public IArchiveDirectoryInfo Directory
        {
            get
            {
                string arch = this.DirectoryName;
                if (arch == null) return null;
                // Passes the directory name without appending '/', so the directory's prefix and
                // depth come from that name as it is.
                return new ArchiveDirectoryInfo(archive, arch);
            }
        }

        public virtual bool Exists
        {
            get
            {
                string fullName = this.FullName;
                foreach (ZipEntry entry in archive.GetEntries())
                {
                    // Matches only file entries, compared ordinally and ignoring case. A directory
                    // entry with the same name does not count.
                    if (entry.IsFile && string.Equals(entry.Name, fullName, StringComparison.OrdinalIgnoreCase))
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        public string Name
        {
            get;
            private set;
        }

        public string FullName
        {
            get;
            private set;
        }

        public string Extension
        {
            get;
            private set;
        }

        public DateTime CreationTime
        {
            get;
            set;
        }

        public DateTime LastWriteTime
        {
            get;
            set;
        }

        public FileSystemType FileType
        {
            get { return FileSystemType.File; }
        }

        public long Length
        {
            get;
            private set;
        }

        public int Depth
        {
            get { return depth; }
        }
    }
}
