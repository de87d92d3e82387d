/*
 * Exposes one file on a device, named by serial and path, as a Stream over the CONA file-system
 * calls. The constructor opens the device file system and reads the file's info to set the length.
 * In READ mode it loads the whole file into unmanaged memory, and Read copies from there by
 * position. Writes go to an in-memory buffer at the current position, and Flush passes control to
 * EndWrite. Dispose flushes before freeing the file data and closing the handle. A folder path, or
 * a failed lookup outside WRITE mode, zeroes the handle, which turns off reading, writing and
 * seeking.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using ZALRELIN.ThirdParty.Nokia;

namespace ZALRELIN.Device.Symbian
{
    partial class SymbianFileStream : Stream
    {
        private string deviceSn;
        private string filePath;
        private FileStreamAccess fileAccess;

        private IntPtr handle;
        private int deviceId;
        private IntPtr fileData;
        private MemoryStream writeBufferStream;
        private bool dataRead;
        private bool dataWritn;
        private bool flushed;
        private long position;
        private long length;
        private CONAPI_FILE_INFO fileInfo;
        private SymbianPath folder;
        public SymbianFileStream(string deviceSn, string filePath, FileStreamAccess fileAccess)
        {
            this.deviceSn = deviceSn;
            this.filePath = filePath;
            this.fileAccess = fileAccess;
            int nDrives = 16;
            fileInfo = new CONAPI_FILE_INFO();
            fileInfo.pstrName = filePath;
            int ret = CONAFileSystem.CONAOpenFS(deviceSn, ref nDrives, out this.handle, ref deviceId);
            // Only a zero return goes on to the file lookup; otherwise length stays 0.
            if (ret == 0)
            {
                folder = new SymbianPath(filePath);
                if (!folder.IsFolder)
                {                    
                    // The info structure is marshalled into a fresh CoTaskMem block, so
                    // StructureToPtr is told not to free old contents. The result is read back
                    // from the same block before CONAFreeFileInfoStructure and FreeCoTaskMem are
                    // called on it.
                    IntPtr ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(CONAPI_FILE_INFO))); 
                    Marshal.StructureToPtr(fileInfo, ptr, false); 	
                    ret = CONAFileSystem.CONAGetFileInfo(handle, folder.File, ptr, folder.Folder);
                    // A failed lookup zeroes the handle for READ and READWRITE; a WRITE-only
                    // stream keeps its handle.
                    if (ret != 0 && fileAccess != FileStreamAccess.WRITE)
                    {
                        CONAFileSystem.CONACloseFS(handle);
                        this.handle = IntPtr.Zero;
                    }
                    fileInfo = (CONAPI_FILE_INFO)Marshal.PtrToStructure(ptr, typeof(CONAPI_FILE_INFO)); 
                    CONAFileSystem.CONAFreeFileInfoStructure(ptr);
                    Marshal.FreeCoTaskMem(ptr); 
                    this.length = fileInfo.iFileSize;
                    if (fileAccess == FileStreamAccess.READ) BeginReadData();
                }
                else
                {
                    CONAFileSystem.CONACloseFS(handle);
                    this.handle = IntPtr.Zero;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Flush runs first, while the handle is still open. Each resource is zeroed after
            // release, so repeated Dispose calls free nothing twice.
            Flush();
            if (writeBufferStream != null)writeBufferStream.Close();
            if (fileData != IntPtr.Zero) 
            {
                CONAFileSystem.CONAFreeFileDataMemory(fileData);
                fileData = IntPtr.Zero;
            }
            if (handle != IntPtr.Zero)
            {
                CONAFileSystem.CONACloseFS(handle);
                handle = IntPtr.Zero;
            }
            base.Dispose(disposing);
        }

        public override void Flush()
        {
            this.EndWrite();                        
        }

        private bool BeginReadData()
        {
            // dataRead stays true only on success, so a failed load is retried on the next Read.
            // Once loaded, the whole file stays in fileData until Dispose.
            if (!dataRead && CanRead)
            {
                dataRead = true;
                int ret = CONAFileSystem.CONAReadFile(handle, ref fileInfo, out fileData, 0, folder.Folder);
                dataRead = (ret == 0);
                return dataRead;
            }
            return dataRead;
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            if (BeginReadData())
            {
                int readCount = count;
                // count is clamped to the bytes left: length 100, position 90 and count 20 give
                // readCount 10. At or past the end the result is 0, which marks end of stream.
                if (position + count > length)
                {
                    readCount = (int)Math.Max(0, length - position);
                }
                if (readCount > 0)
                {
                    // Copies straight from the unmanaged file image, starting position bytes in.
                    Marshal.Copy((IntPtr)((long)fileData + position), buffer, offset, readCount);
                    position += readCount;
                }
                return readCount;
            }
            throw new IOException("Cannot read " + filePath);
        }

        private bool BeginWrite()
        {
            if (CanWrite)
            {
                // The buffer starts with the current length as its capacity, and dataWritn records
                // that a write buffer now exists.
                writeBufferStream = new MemoryStream((int)length);
                dataWritn = true;
            }
            return false;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            if (this.CanWrite)
            {
                // The buffer position is synced to the stream's, so writes land where Seek put
                // them. Writing 5 bytes at position 8 of a 10-byte stream leaves position and
                // length at 13.
                writeBufferStream.Position = position;
                writeBufferStream.Write(buffer, offset, count);
                position += count;
                if (position > length) length = position;
            }
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            if (!this.CanSeek)
            {
                throw new InvalidOperationException("This stream not support seek");
            }
            long newPosition = position;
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
            // Negative results clamp to 0. A result past the end is clamped to length only when
            // the stream cannot write, so a writable stream may seek beyond the end. With length
            // 100, Seek(-10, End) gives 90. Any other origin keeps the current position.
            if (newPosition < 0)
            {
                newPosition = 0;
            }
            else if (newPosition > length && !CanWrite)
            {
                newPosition = length;
            }
            position = newPosition;
            return position;
        }

        public override void SetLength(long value)
        {
            // Changes only the length field. No buffer is resized, and Read and Seek treat this
            // value as the end.
            length = value;
        }

        public override bool CanRead
        {
            get
            {
                // Reading and writing both depend on the handle and on the access mode fixed in
                // the constructor; READWRITE enables both.
                return this.handle != IntPtr.Zero && (this.fileAccess == FileStreamAccess.READ || this.fileAccess == FileStreamAccess.READWRITE);
            }
        }

        public override bool CanWrite
        {
            get
            {
                return this.handle != IntPtr.Zero && (this.fileAccess == FileStreamAccess.READWRITE || this.fileAccess == FileStreamAccess.WRITE);
            }
        }

        public override bool CanSeek
        {
            get
            {
                return this.handle != IntPtr.Zero;
            }
        }

        public override long Position
        {
            get
            {
                return position;
            }
            set
            {
                // Goes through Seek, so the same clamping applies, and setting it throws when the
                // stream cannot seek.
                Seek(value, SeekOrigin.Begin);
            }
        }

        public override long Length
        {
            get
            {
                return length;
            }
        }
    }
}
