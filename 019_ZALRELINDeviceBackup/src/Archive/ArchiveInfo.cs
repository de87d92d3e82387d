/*
 * Treats a zip file on disk, possibly split into several part files, as the root directory of an
 * archive tree. The zip is opened lazily on the first entry access through a segmented stream and
 * switched into update mode before any write. Flush or Dispose commits and closes it, and the next
 * access reopens it. Directory and file objects built from this class call back into it for
 * entries, reads, writes and deletes. SyncRoot keeps Flush from running while another holder has
 * it.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using ZALRELIN.Common;
using WUL.Zip;

namespace ZALRELIN.Device.Backup.Archive
{
    public class ArchiveInfo : ArchiveDirectoryInfo, IDisposable
    {
        /// <summary>
        /// Compression level passed to the zip library when no other is given.
        /// </summary>
        private const int DefaultComplressLevel = 5;
        /// <summary>
        /// A negative size makes SegmentedFileStream pick a part size from the drive's file system
        /// format.
        /// </summary>
        private const long DefaultSegmentSize = -1;

        private FileAccess access;
        private string password;
        private int compresslevel;
        private ZipFile zipFile;
        private object syncObject = new object();
        private long segmentSize;

        public ArchiveInfo(string path, FileAccess access)
            : this(path, access, string.Empty, DefaultComplressLevel, DefaultSegmentSize)
        {
        }

        public ArchiveInfo(string path, FileAccess access, string password)
            : this(path, access, password, DefaultComplressLevel, DefaultSegmentSize)
        {
        }

        public ArchiveInfo(string path, FileAccess access, string password, int compresslevel)
            : this(path, access, password, compresslevel, DefaultSegmentSize)
        {
        }

        public ArchiveInfo(string path, FileAccess access, string password, int compresslevel, long segmentSize)
            : base(path)
        {
            // The base class reads entries through the archive field, so the root points that
            // field at itself.
            archive = this;
            this.access = access;
            this.password = password;
            this.compresslevel = compresslevel;
            this.segmentSize = segmentSize;
        }

        /// <summary>
        /// Passes false, so the finalizer neither flushes nor commits; only Dispose does.
        /// </summary>
        ~ArchiveInfo()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Flushing commits pending updates and closes the zip.
                this.Flush();
            }
        }


        public override void Create()
        {
            // Opens or creates the zip and starts an update without adding entries.
            Initial(true);
        }

        public override void Delete()
        {
            // Flushes first, then deletes every file that GetSegmentFiles matches for this
            // archive: the main file and its numbered parts.
            this.Flush();
            System.IO.FileInfo[] segmentFiles = SegmentedFileStream.GetSegmentFiles(new System.IO.FileInfo(this.FullName));
            foreach (System.IO.FileInfo segmentFile in segmentFiles)
            {
                segmentFile.Delete();
            }
        }

        public void Flush()
        {
            ZipFile zip = zipFile;
            // If another thread holds SyncRoot, Flush returns at once without waiting or closing
            // anything.
            if (zip != null && Monitor.TryEnter(this.SyncRoot))
            {
                try
                {
                    // Clears the field before committing, so the next access opens a fresh zip
                    // even if commit or close throws. Such an error is only logged.
                    zipFile = null;
                    if (zip.IsUpdating)
                        zip.CommitUpdate();

                    zip.Close();
                }
                catch (Exception e)
                {
                    Loger.Write("Close ArchiveInfo Error: ", e);
                }
                finally
                {
                    Monitor.Exit(this.SyncRoot);
                }
            }
        }

        private void Initial(bool forWrite)
        {
            if (zipFile == null)
            {
                System.IO.FileShare fileShare = FileShare.Read;
                System.IO.FileMode fileMode = FileMode.OpenOrCreate;  // Create or Open
                // Without write access, the file must already exist and others may still read and
                // write it. With write access, it is created if missing and others may only read.
                if ((access & System.IO.FileAccess.Write) != System.IO.FileAccess.Write)
                {
                    fileShare = FileShare.ReadWrite;
                    fileMode = System.IO.FileMode.Open;  // Open Only
                }

                Stream stream = new SegmentedFileStream(FullName, fileMode, access, fileShare, segmentSize);
                zipFile = new ZipFile(stream);
                zipFile.Password = password;
            }

            // Applied on every call, so the level set at construction holds after a reopen.
            zipFile.CompressLevel = compresslevel;

            // Writes need update mode, while reads leave the zip as it is. Once begun, update mode
            // lasts until Flush commits it.
            if (forWrite && !zipFile.IsUpdating)  // if read and write, then we have to BeginUpdate any way 
                zipFile.BeginUpdate();
        }

        internal ZipEntry[] GetEntries()
        {
            this.Initial(false);

            List<ZipEntry> archiveEntries = new List<ZipEntry>();
            // Copies the zip's entries into a snapshot array, which the directory and file classes
            // filter by name.
            foreach (ZipEntry sourceEntry in zipFile)
            {
                archiveEntries.Add(sourceEntry);
            }

            return archiveEntries.ToArray();
        }

        internal ZipEntry GetEntry(string entryName)
        {
            Initial(false);
            return zipFile.GetEntry(entryName);
        }

        public void Delete(string entryName)
        {
            Initial(true);
            zipFile.Delete(entryName);
        }

        public Stream OpenRead(string entryName)
        {
            // Checks the archive file on disk first, so a missing archive gives a not-found error
            // that names the archive rather than the entry.
            if (!this.Exists)
            {
                throw new MobileFileNotFoundException(this.FullName);
            }

            Initial(false);

            // A negative index means there is no such entry. The error then names the archive path
            // combined with the entry name.
            int index = zipFile.FindEntry(entryName, true);
            if (index >= 0)
                return zipFile.GetInputStream(index);

            throw new MobileFileNotFoundException(UnixPath.Combine(this.FullName, entryName));
        }

        public Stream Create(string entryName)
        {
            Initial(true);
            // The entry is deflated, and the returned stream receives its content.
            return zipFile.AddStream(entryName, CompressionMethod.Deflated);
        }

        public Stream Create(string entryName, DateTime dateTime)
        {
            Initial(true);
            Stream entryStream;
            // Same as the one-argument Create, except that the entry takes the given time.
            zipFile.AddStream(entryName, CompressionMethod.Deflated, dateTime, out entryStream);

            return entryStream;
        }

        public void Create(Stream sourceStream, string entryName)
        {
            Initial(true);
            zipFile.Add(sourceStream, entryName, CompressionMethod.Deflated);
        }

        internal void AddDirectory(string entryName)
        {
            Initial(true);
            zipFile.AddDirectory(entryName);
        }

        public IArchiveDirectoryInfo[] GetDirectories(string path, SearchOption searchOption)
        {
            IArchiveDirectoryInfo dir = this.GetDirectoryInfo(path);

            // A missing directory gives an empty array instead of an error. GetDirectoryInfo
            // appends the '/' that the path needs.
            if (dir.Exists)
            {
                return dir.GetDirectories(searchOption);
            }

            return new ArchiveDirectoryInfo[0];
        }

        public IArchiveFileInfo[] GetFiles(string path, SearchOption searchOption)
        {
            IArchiveDirectoryInfo dir = this.GetDirectoryInfo(path);

            if (dir.Exists)
            {
                return dir.GetFiles(searchOption);
            }

            return new ArchiveFileInfo[0];
        }


        public string Password
        {
            get { return password; }
        }


        public override bool Exists
        {
            // Unlike the base check, this looks for the archive file on disk. An empty FullName
            // counts as missing.
            get { return !string.IsNullOrEmpty(FullName) && File.Exists(FullName); }
        }

        public bool IsUpdating
        {
            get { return (this.zipFile != null) && this.zipFile.IsUpdating; }
        }

        public object SyncRoot
        {
            get { return syncObject; }
        }

        public DateTime ModifiedTime
        {
            get
            {
                // Read from disk on each call; it is the main file's time, not that of later
                // parts.
                return System.IO.File.GetLastWriteTime(this.FullName);
            }
        }
    }
}
