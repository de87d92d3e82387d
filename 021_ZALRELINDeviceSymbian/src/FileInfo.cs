/*
 * Adapts the phone's directory-entry records for files, folders and extended folders into one
 * read-only IDeviceFileInfo value. Each constructor maps the same three attribute bits onto
 * FileAttribute flags, rebuilds the 64-bit write time from its two 32-bit halves, and marks the
 * entry as FILE or DIRECTORY. After construction the getters only return the stored fields, so a
 * change on the phone is not reflected in an existing instance.
 */
using System;
using System.IO;

using ZALRELIN.Device.Connection;
using ZALRELIN.ThirdParty.Nokia;

namespace ZALRELIN.Device.Symbian
{
    internal class FileInfo : IDeviceFileInfo
    {
        private string fileName;
        private string filePath;
        /// <summary>
        /// Starts with no flags and only ever gains ReadOnly, Hidden or System; any other bits set
        /// in iAttributes are ignored.
        /// </summary>
        private FileAttribute attribute;
        private long fileSize;
        private DateTime lastWriteTime;
        private FileSystemType fileType;
        /// <summary>
        /// Stays false for entries built from a plain file record, because only the folder
        /// constructors assign it.
        /// </summary>
        private bool hasChildFolder;

        public FileInfo(CONAPI_FILE_INFO fileInfo, string fullPath)
        {
            // Each tested bit adds one flag independently, so for example iAttributes 0x300 gives
            // ReadOnly | Hidden and 0x000 leaves the attributes empty.
            if ((fileInfo.iAttributes & 0x100) != 0)
            {
                attribute |= FileAttribute.ReadOnly;
            }
            if ((fileInfo.iAttributes & 0x200) != 0)
            {
                attribute |= FileAttribute.Hidden;
            }
            if ((fileInfo.iAttributes & 0x400) != 0)
            {
                attribute |= FileAttribute.System;
            }
            this.filePath = fullPath;
            this.fileName = fileInfo.pstrName;
            this.fileSize = fileInfo.iFileSize;

            // The high word is shifted up 32 bits and the low word is masked to 32 bits so that a
            // negative low value cannot sign-extend over the high bits; high 1 and low 0 give
            // 4294967296. DateTime.FromFileTime returns local time and throws
            // ArgumentOutOfRangeException for a negative result.
            long ft = ((long)fileInfo.tFileTime.dwHighDateTime << 32) | (fileInfo.tFileTime.dwLowDateTime & 0xFFFFFFFFL);
            lastWriteTime = DateTime.FromFileTime(ft);
            fileType = FileSystemType.FILE;
        }

        /// <summary>
        /// Folder entries always report length 0. The caller must supply the subfolder flag because
        /// this record carries no subfolder count.
        /// </summary>
        public FileInfo(CONAPI_FOLDER_INFO fileInfo, string fullPath, bool hasChildFolder)
        {
            if ((fileInfo.iAttributes & 0x100) != 0)
            {
                attribute |= FileAttribute.ReadOnly;
            }
            if ((fileInfo.iAttributes & 0x200) != 0)
            {
                attribute |= FileAttribute.Hidden;
            }
            if ((fileInfo.iAttributes & 0x400) != 0)
            {
                attribute |= FileAttribute.System;
            }
            this.filePath = fullPath;
            this.fileName = fileInfo.pstrName;
            this.fileSize = 0;
            this.fileType = FileSystemType.DIRECTORY;
            long ft = ((long)fileInfo.tFolderTime.dwHighDateTime << 32) | (fileInfo.tFolderTime.dwLowDateTime & 0xFFFFFFFFL);
            lastWriteTime = DateTime.FromFileTime(ft);
            this.hasChildFolder = hasChildFolder;
        }

        /// <summary>
        /// The extended folder record carries its own subfolder count, and any value above zero
        /// sets HasChildFolder.
        /// </summary>
        public FileInfo(CONAPI_FOLDER_INFO2 fileInfo, string fullPath)
        {
            if ((fileInfo.iAttributes & 0x100) != 0)
            {
                attribute |= FileAttribute.ReadOnly;
            }
            if ((fileInfo.iAttributes & 0x200) != 0)
            {
                attribute |= FileAttribute.Hidden;
            }
            if ((fileInfo.iAttributes & 0x400) != 0)
            {
                attribute |= FileAttribute.System;
            }
            this.filePath = fullPath;
            this.fileName = fileInfo.pstrName;
            this.fileSize = 0;
            this.fileType = FileSystemType.DIRECTORY;
            long ft = ((long)fileInfo.tFolderTime.dwHighDateTime << 32) | (fileInfo.tFolderTime.dwLowDateTime & 0xFFFFFFFFL);
            lastWriteTime = DateTime.FromFileTime(ft);
            this.hasChildFolder = fileInfo.iContainFolders > 0;
        }

        #region IDeviceFileInfo Members

        public FileAttribute FileAttributes
        {
            get { return attribute; }
        }

        public string Path
        {
            get { return filePath; }
        }

        public string Name
        {
            get { return fileName; }
        }

        public long Length
        {
            get { return fileSize; }
        }

        public DateTime LastWriteTime
        {
            get { return lastWriteTime; }
        }

        /// <summary>
        /// The device records give no creation time, so DateTime.MinValue is returned for every
        /// entry.
        /// </summary>
        public DateTime CreationTime
        {
            get { return DateTime.MinValue; }
        }

        /// <summary>
        /// Returns the same value as Path; entries have no separate shortcut target.
        /// </summary>
        public string ShortCutPath
        {
            get { return filePath; }
        }

        public bool IsFolder
        {
            // Derived from fileType, so only entries built by the two folder constructors answer
            // true.
            get { return fileType == FileSystemType.DIRECTORY; }
        }

        public bool HasChildFolder
        {
            get { return this.hasChildFolder; }
        }

        public FileSystemType FileType
        {
            get { return fileType; }
        }

        #endregion
    }
}
