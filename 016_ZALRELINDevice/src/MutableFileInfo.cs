using System;
using System.IO;

namespace ZALRELIN.Device
{
    /// <summary>
    /// A local file as <see cref="IMutableFileInfo"/>, over System.IO.FileInfo. Values are read
    /// fresh each time, so a file written after construction reports its new state.
    /// </summary>
    public class MutableFileInfo : IMutableFileInfo
    {
        /// <summary>
        /// The wrapped local file.
        /// </summary>
        protected FileInfo fileInfo;

        public MutableFileInfo(string fileName)
            : this(new FileInfo(fileName))
        {
        }

        public MutableFileInfo(FileInfo fileInfo)
        {
            if (fileInfo == null)
                throw new ArgumentNullException("fileInfo");
            this.fileInfo = fileInfo;
        }

        public string Name
        {
            get { return fileInfo.Name; }
        }

        public string FullName
        {
            get { return fileInfo.FullName; }
        }

        public bool Exists
        {
            get { fileInfo.Refresh(); return fileInfo.Exists; }
        }

        public long Length
        {
            get { fileInfo.Refresh(); return fileInfo.Exists ? fileInfo.Length : 0; }
        }

        /// <summary>
        /// DateTime.MinValue while the file is missing.
        /// </summary>
        public DateTime CreationTime
        {
            get { fileInfo.Refresh(); return fileInfo.Exists ? fileInfo.CreationTime : DateTime.MinValue; }
            set { fileInfo.CreationTime = value; }
        }

        /// <summary>
        /// DateTime.MinValue while the file is missing.
        /// </summary>
        public DateTime LastWriteTime
        {
            get { fileInfo.Refresh(); return fileInfo.Exists ? fileInfo.LastWriteTime : DateTime.MinValue; }
            set { fileInfo.LastWriteTime = value; }
        }

        public virtual void Delete()
        {
            fileInfo.Refresh();
            if (fileInfo.Exists)
                fileInfo.Delete();
            fileInfo.Refresh();
        }

        public override string ToString()
        {
            return FullName;
        }
    }
}
