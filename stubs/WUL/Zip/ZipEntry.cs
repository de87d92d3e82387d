// Replaces WUL.Zip.ZipEntry and WUL.Zip.CompressionMethod (the outside WUL library's zip types), over SharpZipLib.
using System;

namespace WUL.Zip
{
    /// <summary>How an entry's data is stored.</summary>
    public enum CompressionMethod
    {
        Stored = 0,
        Deflated = 8,
    }

    /// <summary>One entry (file or folder) of a <see cref="ZipFile"/>.</summary>
    public class ZipEntry
    {
        private readonly ICSharpCode.SharpZipLib.Zip.ZipEntry entry;
        private readonly string pendingFile;

        /// <summary>pendingFile: the temp file of an entry added but not yet committed.</summary>
        internal ZipEntry(ICSharpCode.SharpZipLib.Zip.ZipEntry entry, string pendingFile = null)
        {
            this.entry = entry;
            this.pendingFile = pendingFile;
        }

        /// <summary>Path inside the archive; folders end with '/'.</summary>
        public string Name
        {
            get { return entry.Name; }
        }

        public DateTime DateTime
        {
            get { return entry.DateTime; }
        }

        public bool IsFile
        {
            get { return entry.IsFile; }
        }

        /// <summary>Uncompressed size in bytes.</summary>
        public long Size
        {
            get { return pendingFile != null ? new System.IO.FileInfo(pendingFile).Length : entry.Size; }
        }
    }
}
