/*
 * Adapts a directory on the local disk to the same directory interface the archive classes
 * implement, so host folders and archive folders can be walked alike. Each member forwards to a
 * wrapped DirectoryInfo. Listings and child lookups wrap their results in the host directory and
 * host file classes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Collections.Generic;

namespace ZALRELIN.Device.Backup.Archive
{
    [DebuggerDisplay("{FullName}")]
    public class ArchiveHostDirectoryInfo : IArchiveDirectoryInfo, IArchiveFileSystemInfo
    {
        /// <summary>
        /// Set once by either constructor; every member reads or changes it.
        /// </summary>
        private DirectoryInfo dirInfo;

        public ArchiveHostDirectoryInfo(DirectoryInfo dirInfo)
        {
            this.dirInfo = dirInfo;
        }

        /// <summary>
        /// Does not check the path here; Exists reports whether the folder is there.
        /// </summary>
        public ArchiveHostDirectoryInfo(string dirFullName)
        {
            this.dirInfo = new DirectoryInfo(dirFullName);
        }

        #region IArchiveDirectoryInfo

        /// <summary>
        /// Passes a match-all search pattern to DirectoryInfo.GetDirectories; a recursive search
        /// returns every descendant.
        /// </summary>
        public IArchiveDirectoryInfo[] GetDirectories(SearchOption searchOption)
        {
            List<IArchiveDirectoryInfo> list = new List<IArchiveDirectoryInfo>();
            DirectoryInfo[] dirs = this.dirInfo.GetDirectories("*", searchOption);
            foreach (DirectoryInfo dir in dirs)
            {
                // Wraps each result so callers see only the interface types.
                list.Add(new ArchiveHostDirectoryInfo(dir));
            }

            return list.ToArray();
        }

        /// <summary>
        /// Like GetDirectories, this passes a match-all search pattern; every result is wrapped as a
        /// host file.
        /// </summary>
        public IArchiveFileInfo[] GetFiles(SearchOption searchOption)
        {
            List<IArchiveFileInfo> list = new List<IArchiveFileInfo>();
            FileInfo[] files = this.dirInfo.GetFiles("*", searchOption);
            foreach (FileInfo file in files)
            {
                list.Add(new ArchiveHostFileInfo(file));
            }

            return list.ToArray();
        }

        public IArchiveDirectoryInfo GetDirectoryInfo(string directoryName)
        {
            // Path.Combine joins with the host separator. An absolute directoryName replaces this
            // folder's path entirely.
            string path = Path.Combine(this.dirInfo.FullName, directoryName);
            return new ArchiveHostDirectoryInfo(path);
        }

        public IArchiveFileInfo GetFileInfo(string fileName)
        {
            // Follows the same joining rule as GetDirectoryInfo, giving a host file wrapper.
            string path = Path.Combine(this.dirInfo.FullName, fileName);
            return new ArchiveHostFileInfo(path);
        }

        public void Create()
        {
            // DirectoryInfo.Create does not fail when the folder already exists.
            this.dirInfo.Create();
        }

        public string Name
        {
            get { return this.dirInfo.Name; }
        }

        public string FullName
        {
            get { return this.dirInfo.FullName; }
        }


        public string Extension
        {
            // DirectoryInfo.Extension keeps the leading dot, while the FileInfo constructor of
            // ArchiveFileInfo trims it.
            get { return this.dirInfo.Extension; }
        }

        public DateTime CreationTime
        {
            get
            {
                return this.dirInfo.CreationTime;
            }
            set
            {
                // The setter writes the time to the folder on disk at once.
                this.dirInfo.CreationTime = value;
            }
        }

        public DateTime LastWriteTime
        {
            get
            {
                return this.dirInfo.LastWriteTime;
            }
            set
            {
                this.dirInfo.LastWriteTime = value;
            }
        }
        #endregion

        #region IArchiveFileSystemInfo

        public FileSystemType FileType
        {
            get { return FileSystemType.Directory; }
        }

        public bool Exists
        {
            get
            {
                // DirectoryInfo.Exists may reflect state cached when first read until the object
                // is refreshed.
                return this.dirInfo.Exists;
            }
        }

        public int Depth
        {
            // Host folders always report depth 0, unlike archive directories, whose depth counts
            // path slashes.
            get { return 0; }
        }

        public void Delete()
        {
            // DirectoryInfo.Delete without arguments removes only an empty folder and throws
            // otherwise.
            this.dirInfo.Delete();
        }

        #endregion

        public IArchiveDirectoryInfo Parent
        {
            get
            {
                // Wraps the framework's parent of this folder.
                return new ArchiveHostDirectoryInfo(this.dirInfo.Parent);
            }
        }
    }
}
