/*
 * Presents a directory inside a zip archive, or the archive's root, by filtering the archive's
 * flat entry list. Each instance keeps a path prefix ending in '/' and a depth equal to the number
 * of slashes in that prefix. The listing methods compare every entry's name against both to pick
 * children or descendants. The archive object supplies the entries and carries out deletes and
 * directory creation. ArchiveInfo reuses this class as its own root with an empty prefix and depth
 * 0, so the same filters cover the top level.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using ZALRELIN.Common;
using WUL.Zip;

namespace ZALRELIN.Device.Backup.Archive
{
    [DebuggerDisplay("{FullName}")]
    public class ArchiveDirectoryInfo : IArchiveDirectoryInfo, IArchiveFileSystemInfo
    {
        /// <summary>
        /// 和ArchiveInfo一起修改
        /// </summary>
        protected ArchiveInfo archive;
        /// <summary>
        /// 和ArchiveInfo一起修改
        /// </summary>
        protected string archivePath;

        /// <summary>
        /// Used for the archive root. Names and times come from the host file at archivePath, and
        /// the empty prefix with depth 0 lets every entry pass the prefix test.
        /// </summary>
        internal ArchiveDirectoryInfo(string archivePath)
        {
            this.FullName = archivePath;
            this.Name = UnixPath.GetFileName(archivePath);
            this.Extension = UnixPath.GetExtension(archivePath);
            this.CreationTime = System.IO.File.GetCreationTime(archivePath);
            this.LastWriteTime = System.IO.File.GetLastWriteTime(archivePath);

            this.depth = 0;
            this.archivePath = "";
        }

        /// <summary>
        /// A directory entry name ends with '/', so FullName drops it while archivePath keeps it.
        /// For "a/b/", FullName is "a/b" and depth is 2. With a null entry only the archive is set.
        /// </summary>
        internal ArchiveDirectoryInfo(ArchiveInfo archive, ZipEntry entry)
        {
            this.archive = archive;
            if (entry != null)
            {
                this.FullName = entry.Name.TrimEnd('/');
                this.Name = UnixPath.GetFileName(this.FullName);
                this.Extension = UnixPath.GetExtensionWithoutDot(this.FullName);
                this.CreationTime = entry.DateTime;
                this.LastWriteTime = entry.DateTime;

                this.archivePath = entry.Name;
                this.depth = GetDepth(entry.Name);
            }
        }

        /// <summary>
        /// Does the same split as the entry constructor, but the depth comes from the given path.
        /// GetDirectoryInfo and Parent append '/' before calling, so their depth matches that of
        /// entry-built directories. No times are set here.
        /// </summary>
        internal ArchiveDirectoryInfo(ArchiveInfo archive, string path)
        {
            this.archive = archive;

            if (path != null)
            {
                this.FullName = path.TrimEnd('/');
                this.Name = UnixPath.GetFileName(this.FullName);
                this.Extension = UnixPath.GetExtensionWithoutDot(this.FullName);

                this.archivePath = path;
                this.depth = GetDepth(path);
            }
        }

        /// <summary>
        /// Counts '/' characters: "a/b/" gives 2, "a/b/c.txt" gives 2 and "x.txt" gives 0.
        /// </summary>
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

        #region IArchiveDirectoryInfo
        public IArchiveDirectoryInfo[] GetDirectories(SearchOption searchOption)
        {
            List<IArchiveDirectoryInfo> list = new List<IArchiveDirectoryInfo>();
            int sourceDepth;

            ZipEntry[] entries = archive.GetEntries();
            foreach (ZipEntry entry in entries)
            {
                //是文件夹
                if (!entry.IsFile)
                {
                    // Subtracts the directory entry's own trailing slash, so "a/b/c/" (3 slashes)
                    // counts as depth 2 and is a direct child of "a/b/" (depth 2). The directory
                    // "a/b/" itself counts as 1 and never matches.
                    sourceDepth = this.GetDepth(entry.Name) - 1;
                    if (searchOption == SearchOption.TopDirectoryOnly)
                    {
                        if (sourceDepth == this.depth && entry.Name.StartsWith(this.archivePath, StringComparison.CurrentCultureIgnoreCase))
                        {
                            list.Add(new ArchiveDirectoryInfo(this.archive, entry));
                        }
                    }
                    else
                    {
                        // A recursive search keeps any deeper directory entry under the prefix.
                        // The prefix test ignores case in the current culture.
                        if (sourceDepth >= this.depth && entry.Name.StartsWith(this.archivePath, StringComparison.CurrentCultureIgnoreCase))
                        {
                            list.Add(new ArchiveDirectoryInfo(this.archive, entry));
                        }
                    }
                }
            }

            return list.ToArray();
        }

        public IArchiveFileInfo[] GetFiles(SearchOption searchOption)
        {
            List<IArchiveFileInfo> list = new List<IArchiveFileInfo>();
            int sourceDepth;

            ZipEntry[] entries = archive.GetEntries();
            foreach (ZipEntry entry in entries)
            {
                //是文件
                if (entry.IsFile)
                {
                    // A file's depth is its slash count with nothing removed. So "a/b/c.txt" (2)
                    // is a direct child of "a/b/" (depth 2), and "x.txt" (0) is a direct child of
                    // the root.
                    sourceDepth = this.GetDepth(entry.Name);

                    if (searchOption == SearchOption.TopDirectoryOnly)
                    {
                        if (sourceDepth == this.depth && entry.Name.StartsWith(this.archivePath, StringComparison.CurrentCultureIgnoreCase))
                        {
                            list.Add(new ArchiveFileInfo(this.archive, entry));
                        }
                    }
                    else
                    {
                        if (sourceDepth >= this.depth && entry.Name.StartsWith(this.archivePath, StringComparison.CurrentCultureIgnoreCase))
                        {
                            list.Add(new ArchiveFileInfo(this.archive, entry));
                        }
                    }
                }
            }

            return list.ToArray();
        }

        public IArchiveFileInfo GetFileInfo(string fileName)
        {
            // Builds child names by plain concatenation: prefix "a/" and "x.txt" give entry
            // "a/x.txt". At the root, the empty prefix leaves "x.txt".
            ArchiveFileInfo info = new ArchiveFileInfo(archive, this.archivePath + fileName);
            return info;
        }

        public IArchiveDirectoryInfo GetDirectoryInfo(string directoryName)
        {
            // Appends '/' so the new object's prefix and depth follow the directory entry form:
            // "a/" and "c" give "a/c/" with depth 2.
            ArchiveDirectoryInfo info = new ArchiveDirectoryInfo(archive, this.archivePath + directoryName + '/');
            return info;
        }

        public virtual void Delete()
        {
            // Removes the entry whose name is this directory's prefix, trailing '/' included.
            archive.Delete(this.archivePath);
        }

        public virtual void Create()
        {
            // Passes FullName, which has no trailing '/'.
            archive.AddDirectory(this.FullName);
        }

        public IArchiveDirectoryInfo Parent
        {
            get
            {
                string path = this.FullName;
                // An empty or null prefix marks the archive root, whose parent is the host folder
                // that holds the archive file.
                if (string.IsNullOrEmpty(this.archivePath))
                {
                    return new ArchiveHostDirectoryInfo(Path.GetDirectoryName(path));
                }

                // Removes one trailing '/' from paths longer than three characters.
                if (path.Length > 3 && path.EndsWith("/"))
                    path = path.Substring(0, path.Length - 1);

                string parentPath = UnixPath.GetDirectoryName(path);
                // A null directory name means there is no parent. An empty one means a top-level
                // directory, whose parent is the archive object itself.
                if (parentPath == null)
                    return null;
                if (parentPath.Length == 0)
                    return this.archive;

                // Appends '/' so the parent's prefix and depth follow the same form as entry-built
                // directories.
                ArchiveDirectoryInfo parent = new ArchiveDirectoryInfo(
                    this.archive, parentPath + '/');

                return parent;
            }
        }

        public virtual bool Exists
        {
            get
            {
                // Counts only a directory entry whose name equals FullName plus '/', ignoring
                // case. A directory implied only by file names, such as "a/x.txt" with no "a/"
                // entry, reports false.
                string fullPath = this.FullName + '/';
                foreach (ZipEntry entry in archive.GetEntries())
                {
                    if (!entry.IsFile && string.Equals(entry.Name, fullPath, StringComparison.CurrentCultureIgnoreCase))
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
        #endregion

        #region IArchiveFileSystemInfo
        public FileSystemType FileType
        {
            get { return FileSystemType.Directory; }
        }

        /// <summary>
        /// Holds the slash count of the prefix, 0 for the root. The listing filters compare entry
        /// depths against it.
        /// </summary>
        private int depth;

        public int Depth
        {
            get { return this.depth; }
        }


        #endregion

        /// <summary>
        /// Exposes the slash-terminated prefix, which is empty for the root.
        /// </summary>
        internal string ArchivePath
        {
            get { return archivePath; }
        }
    }
}
