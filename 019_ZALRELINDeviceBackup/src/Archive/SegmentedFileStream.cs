/*
 * Presents a set of files on disk as one seekable stream, so a zip can span several parts. Part 0
 * is the named file. Part n has the same name with an extension made of the first extension letter
 * plus a two-digit number, such as "z01" for "backup.zip". A logical position maps to part
 * position / segmentSize at offset position % segmentSize. Read and Write cross part borders, and
 * each part opens its file only when first touched. The constructor fixes the part size, then
 * finds existing parts or clears them according to the file mode.
 */
using System;
using System.IO;
using System.Collections.Generic;
using ZALRELIN.Common;
using WUL.Zip;
using System.Diagnostics;

namespace ZALRELIN.Device.Backup.Archive
{
    class SegmentedFileStream : Stream, IZipSegmentStream
    {
        /// <summary>
        /// One part file. Its stream opens on first use and Dispose closes it; the next use reopens
        /// it.
        /// </summary>
        private class Segment
        {
            private SegmentedFileStream owner;
            private string path;
            private Stream stream;

            public string Path
            {
                get { return path; }
            }

            public Segment(SegmentedFileStream owner, string path)
            {
                this.owner = owner;
                this.path = path;
            }

            public void Dispose()
            {
                Stream fs = stream;
                if (fs != null)
                {
                    stream = null;
                    fs.Dispose();
                }
            }

            public void Flush()
            {
                if (stream != null && stream.CanWrite)
                    stream.Flush();
            }

            public Stream Stream
            {
                get
                {
                    if (stream == null)
                    {
                        // Opens with the owner's current mode, access and share and a 64 KiB
                        // buffer. After a Create or Truncate open, InitSegments has set the mode
                        // to Create, so new parts start empty.
                        stream = new FileStream(path,
                            owner.fileMode, owner.fileAccess, owner.fileShare, 65536);
                    }

                    return stream;
                }
            }
        }

        /// <summary>
        /// Path of part 0, the named file.
        /// </summary>
        private string path;
        /// <summary>
        /// Bytes per part; zero or less means one unbounded part.
        /// </summary>
        private long segmentSize;
        /// <summary>
        /// Parts in the order they are addressed; GetSegment uses the list index as the part
        /// number.
        /// </summary>
        private List<Segment> segments;

        private FileMode fileMode;
        private FileAccess fileAccess;
        private FileShare fileShare;

        /// <summary>
        /// Extension of the named file without its dot. firstExtensionChar is its first letter, or
        /// 'z' when there is none, and it starts each numbered part's extension.
        /// </summary>
        private string zipExtension;
        private char firstExtensionChar;

        /// <summary>
        /// Logical position and length over all parts together. Seek moves only the position, and
        /// the part streams are repositioned on the next read or write.
        /// </summary>
        private long position;
        private long length;

        public SegmentedFileStream(string path,
            FileMode mode,
            FileAccess access,
            FileShare share,
            long segmentSize)
        {
            this.path = path;
            this.fileMode = mode;
            this.fileAccess = access;
            this.fileShare = share;
            this.segmentSize = segmentSize;
            this.segments = new List<Segment>();

            // The size must be known before InitSegments, which may replace it with the first
            // part's actual length.
            AutoCalcSegmentSize();
            InitSegments();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Closes each part stream that was opened; the part files stay on disk.
                foreach (Segment seg in this.segments)
                    seg.Dispose();
            }

            base.Dispose(disposing);
        }

        public override void Flush()
        {
            // Flushes only part streams that are open and writable.
            foreach (Segment seg in this.segments)
            {
                seg.Flush();
            }
        }

        /// <summary>
        /// Builds a wildcard from the file name. "backup.zip" gives "backup.z??", which matches the
        /// main file and two-digit parts such as "backup.z01". A name with no extension uses 'z'
        /// and no wildcards.
        /// </summary>
        public static FileInfo[] GetSegmentFiles(FileInfo fileInfo)
        {
            DirectoryInfo dir = fileInfo.Directory;
            string extStr = fileInfo.Extension.TrimStart('.');
            char fc = 'z';
            if (extStr.Length > 0)
                fc = extStr[0];

            string pattern = Path.ChangeExtension(fileInfo.Name, null) + "." + fc + new string('?', Math.Max(extStr.Length - 1, 0));
            return dir.GetFiles(pattern, System.IO.SearchOption.TopDirectoryOnly);
        }

        /// <summary>
        /// Removes the file of each listed part.
        /// </summary>
        public void Delete()
        {
            foreach (Segment seg in this.segments)
            {
                File.Delete(seg.Path);
            }
        }

        private void AutoCalcSegmentSize()
        {
            // Replaces only a negative size; zero or a positive size from the caller is kept.
            if (segmentSize < 0)
            {
                // Stays "FAT" if the drive lookup throws, which leads to the int.MaxValue size.
                string driveFormart = "FAT";
                try
                {
                    FileInfo fileInfo = new FileInfo(path);
                    DirectoryInfo root = fileInfo.Directory.Root;
                    DriveInfo drive = new DriveInfo(root.Name);
                    driveFormart = drive.DriveFormat;
                }
                catch (Exception e)
                {
                    Trace.WriteLine("GetDriveFormat Error: " + e.Message);
                }

                // Upper-cased so "exFAT" matches "EXFAT". NTFS gets int.MaxValue times 1024, FAT32
                // gets 4,294,967,295 bytes and FAT gets 2,147,483,647.
                switch (driveFormart.ToUpper())
                {
                    case "NTFS":
                        segmentSize = (long)int.MaxValue * (long)1024;
                        break;
                    case "FAT32":
                        segmentSize = uint.MaxValue;
                        break;
                    case "APFS":
                    case "HFS":
                        segmentSize = long.MaxValue - (long)int.MaxValue;
                        break;
                    case "FAT":
                        segmentSize = int.MaxValue;
                        break;
                    case "EXFAT":
                        segmentSize = long.MaxValue - (long)int.MaxValue;
                        break;
                    default:
                        // Unknown formats get long.MaxValue, in effect a single part, only for
                        // read-only access; any write access gets int.MaxValue.
                        if (fileAccess == FileAccess.Read)
                            segmentSize = long.MaxValue;
                        else
                            segmentSize = int.MaxValue;

                        break;
                }
            }
        }

        private void InitSegments()
        {
            FileInfo fileInfo = new FileInfo(path);
            DirectoryInfo dir = fileInfo.Directory;
            FileInfo[] fileParts;

            // Creates a missing folder for every mode except Open; there are then no parts to
            // find.
            if (!fileInfo.Directory.Exists)
            {
                if (fileMode != FileMode.Open)
                {
                    dir.Create();
                    fileParts = new FileInfo[0];
                }
                else
                {
                    fileParts = GetSegmentFiles(fileInfo);
                }
            }
            else
            {
                fileParts = GetSegmentFiles(fileInfo);
            }

            this.zipExtension = fileInfo.Extension.TrimStart('.');
            // Uses the same rule as GetSegmentFiles: the first letter of the extension, or 'z'
            // when there is none.
            this.firstExtensionChar = 'z';
            if (this.zipExtension.Length > 0)
                this.firstExtensionChar = this.zipExtension[0];

            switch (fileMode)
            {
                case FileMode.Create:
                case FileMode.Truncate:
                    // Create and Truncate remove every existing part, the main file included.
                    foreach (FileInfo file in fileParts)
                        file.Delete();
                    // The old parts are gone, so the parts are opened as new files.
                    fileMode = FileMode.Create;
                    break;
                case FileMode.CreateNew:
                    // CreateNew refuses when any part, main or numbered, already exists.
                    if (fileParts.Length > 0)
                        throw new MobileIOException(string.Format("File '{0}' Exists.", fileParts[0]));

                    break;
                case FileMode.Append:
                    // Appending is rejected.
                    throw new ArgumentException(null, "fileMode");
                case FileMode.Open:
                case FileMode.OpenOrCreate:
                    SortedList<int, FileInfo> list = new SortedList<int, FileInfo>();
                    foreach (FileInfo fp in fileParts)
                    {
                        string ext = fp.Extension.TrimStart('.');

                        // The main file becomes part 0, and its size starts the length.
                        if (string.Equals(ext, this.zipExtension, StringComparison.InvariantCultureIgnoreCase))
                        {
                            this.AddFirstSegment();
                            length += fp.Length;
                        }
                        // Trimming the first letter in either case leaves the number: "z01" gives
                        // 1. The main extension "zip" leaves "ip", which does not parse and is
                        // skipped.
                        string extSeg = ext.TrimStart(char.ToUpper(this.firstExtensionChar), char.ToLower(this.firstExtensionChar));

                        int extNum;
                        if (int.TryParse(extSeg, out extNum))
                        {
                            // SortedList keeps the numbered parts in ascending order, whatever
                            // order the folder returned them in.
                            list.Add(extNum, fp);
                        }
                    }

                    // Numbered parts are used only when the main file was found. The part size
                    // then becomes the main file's length. For example, a 100-byte main file puts
                    // position 250 in part 2 at offset 50.
                    if (list.Count > 0 && this.segments.Count > 0)
                    {
                        segmentSize = this.segments[0].Stream.Length;
                        foreach (KeyValuePair<int, FileInfo> kv in list)
                        {
                            Segment seg = new Segment(this, kv.Value.FullName);
                            segments.Add(seg);
                            length += kv.Value.Length;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Creates part 0 on first demand, as for a new file where no main part was found.
        /// </summary>
        private Segment AddFirstSegment()
        {
            if (segments.Count == 0)
            {
                Segment seg = new Segment(this, path);
                segments.Add(seg);
                return seg;
            }
            else
            {
                return segments[0];
            }
        }

        private Segment GetSegment(int index)
        {
            if (index == 0)
            {
                return AddFirstSegment();
            }
            else
            {
                int len = this.segments.Count;
                if (index >= len)
                {
                    // Flushes the current last part, then appends every missing index up to the
                    // requested one, each named from the main path. Index 3 of "backup.zip" is
                    // "backup.z03"; D2 pads to at least two digits, so 100 gives "backup.z100".
                    Segment lastSeg = this.segments[len - 1];
                    lastSeg.Flush();

                    for (int i = len; i <= index; i++)
                    {
                        string extPath = Path.ChangeExtension(path, string.Format(firstExtensionChar + "{0:D2}", i));
                        Segment seg = new Segment(this, extPath);
                        segments.Add(seg);
                    }
                }

                return segments[index];
            }
        }

        private Segment GetCurrentSegment(out long segPosition)
        {
            int index = 0;
            if (this.segmentSize > 0)
            {
                // With segmentSize 100, position 250 maps to part 2 at offset 50.
                index = (int)(position / this.segmentSize);
                segPosition = position % this.segmentSize;
            }
            else
            {
                // Without a part size, all data lives in part 0 at the logical position.
                segPosition = position;
            }

            return GetSegment(index);
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            int realcount = 0;
            int totalcount = count;
            do
            {
                long segPosition;
                Stream stream = GetCurrentSegment(out segPosition).Stream;
                // Seek position in the segment
                if (segPosition != stream.Position)
                    stream.Position = segPosition;

                // A writable stream may fill a part up to segmentSize. A read-only stream is
                // limited by the bytes actually in that part file.
                long segLimit = this.segmentSize - segPosition;
                if (!this.CanWrite)
                {
                    segLimit = stream.Length - segPosition;
                }
                if (this.segmentSize <= 0)
                    segLimit = long.MaxValue;

                int actual;
                // With segmentSize 100, position 90 and count 30 on full parts, 10 bytes come from
                // part 0, then the loop reads 20 from part 1 at offset 0.
                if (totalcount <= segLimit)
                {
                    actual = stream.Read(buffer, offset, totalcount);
                }
                else
                {
                    actual = stream.Read(buffer, offset, (int)segLimit);
                }

                // A zero read ends the loop, so fewer bytes than asked may be returned.
                if (actual <= 0)
                    break;

                realcount += actual;
                totalcount -= actual;
                offset += actual;
                position += actual;
            }
            while (totalcount > 0);

            return realcount;
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            // Changes only the logical position and never checks it against the length, so seeking
            // past the end is allowed. Read or Write moves the part stream on its next use.
            long lastPosition = this.position;
            long newPosition = lastPosition;
            switch (origin)
            {
                case SeekOrigin.Begin:
                    newPosition = offset;
                    break;
                case SeekOrigin.Current:
                    newPosition += offset;
                    break;
                case SeekOrigin.End:
                    newPosition = length + offset;
                    break;
            }

            if (newPosition < 0)
            {
                throw new MobileIOException("An attempt was made to move the position before the beginning of the stream.");
            }

            position = newPosition;
            return newPosition;
        }

        /// <summary>
        /// Clamps the position, cuts the part holding the new end and deletes the parts after it.
        /// </summary>
        public override void SetLength(long value)
        {
            // With segmentSize 100, value 250 truncates part 2 to 50 bytes and closes and deletes
            // parts 3 and up. If the part at the new end is not in the list, nothing is truncated.
            length = value;
            if (position > value)
            {
                position = value;
            }

            int last = this.segmentSize > 0 ? (int)(value / this.segmentSize) : 0;
            if (last < this.segments.Count)
            {
                this.segments[last].Stream.SetLength(this.segmentSize > 0 ? value % this.segmentSize : value);
            }
            // Runs from the last part downward, so RemoveAt never shifts a part still to be
            // visited.
            for (int i = this.segments.Count - 1; i > last; i--)
            {
                this.segments[i].Dispose();
                File.Delete(this.segments[i].Path);
                this.segments.RemoveAt(i);
            }
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            int totalcount = count;
            do
            {
                // 获取指定文件段
                long segPosition;
                Stream stream = GetCurrentSegment(out segPosition).Stream;
                // Unlike Read, the part stream is always repositioned before writing.
                stream.Position = segPosition;

                // 计算当前文件段剩余可写大小
                long segLimit = this.segmentSize - segPosition;
                if (this.segmentSize <= 0)
                    segLimit = long.MaxValue;

                // With segmentSize 100, position 95 and count 20, 5 bytes fill part 0 and the
                // remaining 15 go to part 1, which GetSegment creates as "z01".
                int curCount = 0;
                if (totalcount <= segLimit)
                {
                    curCount = totalcount;
                    // 全部写入当前文件段
                    stream.Write(buffer, offset, totalcount);
                }
                else
                {
                    curCount = (int)segLimit;
                    // 写满当前文件段，剩余部分写入下一文件段
                    stream.Write(buffer, offset, curCount);
                }

                // 记录已经写入部分
                totalcount -= curCount;
                offset += curCount;
                position += curCount;
                // Length grows only when a write passes it; overwriting inside the data leaves it
                // unchanged.
                if (position > length)
                {
                    length = position;
                }
            }
            while (totalcount > 0);
        }

        /// <summary>
        /// True when a positive part size splits the stream.
        /// </summary>
        public bool NeedSegment
        {
            get { return this.segmentSize > 0; }
        }

        /// <summary>
        /// Uses the same formula as GetCurrentSegment, without creating any part.
        /// </summary>
        public int SegmentIndex
        {
            get
            {
                int index = 0;
                if (this.segmentSize > 0)
                {
                    index = (int)(position / this.segmentSize);
                }

                return index;
            }
        }

        public override bool CanRead
        {
            // Derived from the access flags, not from the opened part streams.
            get { return (fileAccess & FileAccess.Read) == FileAccess.Read; }
        }

        public override bool CanSeek
        {
            get { return true; }
        }

        public override bool CanWrite
        {
            get { return (this.fileAccess & FileAccess.Write) == FileAccess.Write; }
        }

        public override long Length
        {
            get { return this.length; }
        }

        public override long Position
        {
            get
            {
                return position;
            }
            set
            {
                // Goes through Seek, so a negative value throws.
                Seek(value, SeekOrigin.Begin);
            }
        }
    }
}
