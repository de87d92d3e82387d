// Replaces WUL.Zip.ZipFile (the outside WUL library's zip archive): hands on to SharpZipLib's ZipFile.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using SZ = ICSharpCode.SharpZipLib.Zip;

namespace WUL.Zip
{
    /// <summary>
    /// A zip archive over a seekable stream. Changes are batched between BeginUpdate and
    /// CommitUpdate; data written through AddStream is kept in a temp file until the commit.
    /// Reading sees the batch: added entries (from their temp files) and not the deleted ones.
    /// </summary>
    public class ZipFile : IEnumerable, IDisposable
    {
        private readonly SZ.ZipFile zip;
        private readonly List<string> tempFiles = new List<string>();
        private readonly Dictionary<string, SZ.ZipEntry> added = new Dictionary<string, SZ.ZipEntry>();
        private readonly Dictionary<string, string> addedFiles = new Dictionary<string, string>();
        private readonly HashSet<string> deleted = new HashSet<string>();
        private string password;

        public ZipFile(Stream stream)
        {
            zip = new SZ.ZipFile(stream);
            zip.IsStreamOwner = true;
            CompressLevel = 5;
        }

        public string Password
        {
            get { return password; }
            set
            {
                password = value;
                zip.Password = string.IsNullOrEmpty(value) ? null : value;
            }
        }

        /// <summary>Kept for callers; SharpZipLib's update writer uses its own deflate level.</summary>
        public int CompressLevel { get; set; }

        public bool IsUpdating
        {
            get { return zip.IsUpdating; }
        }

        public void BeginUpdate()
        {
            zip.BeginUpdate();
        }

        public void CommitUpdate()
        {
            try
            {
                zip.CommitUpdate();
            }
            finally
            {
                added.Clear();
                addedFiles.Clear();
                deleted.Clear();
                DeleteTempFiles();
            }
        }

        public void Close()
        {
            try
            {
                zip.Close();
            }
            finally
            {
                DeleteTempFiles();
            }
        }

        public void Dispose()
        {
            Close();
        }

        public IEnumerator GetEnumerator()
        {
            foreach (SZ.ZipEntry entry in zip)
                if (!deleted.Contains(entry.Name) && !added.ContainsKey(entry.Name))
                    yield return new ZipEntry(entry);
            foreach (SZ.ZipEntry entry in new List<SZ.ZipEntry>(added.Values))
                yield return new ZipEntry(entry, addedFiles[entry.Name]);
        }

        /// <summary>The entry of that name, or null.</summary>
        public ZipEntry GetEntry(string name)
        {
            SZ.ZipEntry entry;
            if (added.TryGetValue(name, out entry))
                return new ZipEntry(entry, addedFiles[name]);
            entry = deleted.Contains(name) ? null : zip.GetEntry(name);
            return entry == null ? null : new ZipEntry(entry);
        }

        /// <summary>Index of the entry of that name, or -1; entries added in this batch come after the archive's.</summary>
        public int FindEntry(string name, bool ignoreCase)
        {
            StringComparison comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            List<string> names = new List<string>(added.Keys);
            int index = names.FindIndex(n => string.Equals(n, name, comparison));
            if (index >= 0)
                return (int)zip.Count + index;
            index = zip.FindEntry(name, ignoreCase);
            return index >= 0 && deleted.Contains(zip[index].Name) ? -1 : index;
        }

        /// <summary>The entry's data; its Length is the entry's uncompressed size.</summary>
        public Stream GetInputStream(int entryIndex)
        {
            if (entryIndex >= zip.Count)
            {
                string name = new List<string>(added.Keys)[entryIndex - (int)zip.Count];
                return new FileStream(addedFiles[name], FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete);
            }
            return new EntryStream(zip.GetInputStream((long)entryIndex), zip[entryIndex].Size);
        }

        public bool Delete(string name)
        {
            bool wasAdded = added.Remove(name);
            addedFiles.Remove(name);
            if (zip.FindEntry(name, false) < 0)
                return wasAdded;
            deleted.Add(name);
            return zip.Delete(name) || wasAdded;
        }

        public void AddDirectory(string name)
        {
            zip.AddDirectory(name);
        }

        /// <summary>Adds an entry (replacing one of the same name) and returns the stream to write its data to.</summary>
        public Stream AddStream(string name, CompressionMethod method)
        {
            Stream stream;
            AddStream(name, method, DateTime.Now, out stream);
            return stream;
        }

        public void AddStream(string name, CompressionMethod method, DateTime dateTime, out Stream entryStream)
        {
            string temp = NewTempFile();
            entryStream = new FileStream(temp, FileMode.Create, FileAccess.Write, FileShare.ReadWrite | FileShare.Delete);
            AddEntry(temp, name, method, dateTime);
        }

        /// <summary>Adds an entry holding a copy of what is left of <paramref name="source"/>.</summary>
        public void Add(Stream source, string name, CompressionMethod method)
        {
            string temp = NewTempFile();
            using (FileStream fs = new FileStream(temp, FileMode.Create, FileAccess.Write))
                source.CopyTo(fs);
            AddEntry(temp, name, method, DateTime.Now);
        }

        private void AddEntry(string tempPath, string name, CompressionMethod method, DateTime dateTime)
        {
            SZ.ZipEntry entry = zip.EntryFactory.MakeFileEntry(name, false);
            entry.CompressionMethod = (SZ.CompressionMethod)method;
            entry.DateTime = dateTime;
            entry.IsCrypted = !string.IsNullOrEmpty(password);
            zip.Add(new TempFileSource(tempPath), entry);
            deleted.Remove(name);
            added[name] = new SZ.ZipEntry(name) { DateTime = dateTime };
            addedFiles[name] = tempPath;
        }

        private string NewTempFile()
        {
            string path = Path.GetTempFileName();
            lock (tempFiles)
                tempFiles.Add(path);
            return path;
        }

        private void DeleteTempFiles()
        {
            lock (tempFiles)
            {
                foreach (string path in tempFiles)
                {
                    try { File.Delete(path); }
                    catch (IOException) { }
                    catch (UnauthorizedAccessException) { }
                }
                tempFiles.Clear();
            }
        }

        /// <summary>A read-only entry stream that knows its length (SharpZipLib's inflater does not).</summary>
        private class EntryStream : Stream
        {
            private readonly Stream inner;
            private readonly long length;
            private long position;

            public EntryStream(Stream inner, long length)
            {
                this.inner = inner;
                this.length = length;
            }

            public override bool CanRead { get { return true; } }
            public override bool CanSeek { get { return false; } }
            public override bool CanWrite { get { return false; } }
            public override long Length { get { return length; } }
            public override long Position { get { return position; } set { throw new NotSupportedException(); } }

            public override int Read(byte[] buffer, int offset, int count)
            {
                int read = inner.Read(buffer, offset, count);
                position += read;
                return read;
            }

            public override void Flush() { }
            public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
            public override void SetLength(long value) { throw new NotSupportedException(); }
            public override void Write(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                    inner.Dispose();
                base.Dispose(disposing);
            }
        }

        /// <summary>Opens the temp file at commit time, after the caller has written it.</summary>
        private class TempFileSource : SZ.IStaticDataSource
        {
            private readonly string path;

            public TempFileSource(string path)
            {
                this.path = path;
            }

            public Stream GetSource()
            {
                return new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete);
            }
        }
    }
}
