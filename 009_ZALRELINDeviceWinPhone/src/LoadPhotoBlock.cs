/*
 * Parses one photo record from a backup byte buffer into a FileRecord and saves the photo's bytes
 * to a new folder on the PC. After the base header is parsed, the record is a run of fields, each
 * a 2-byte length, a 1-byte tag and a value. Path, size and path-type fields are copied into the
 * record. File content takes two 0x07 fields: the first gives a 64-bit length, the second (length
 * -1) holds that many raw bytes. The Data property returns the parsed record once ParseBlock has
 * run.
 */
using System;
using System.Text;
using System.IO;
using System.Diagnostics;

using ZALRELIN.Device;
using ZALRELIN.Device.WinPhone.Serialization;
using ZALRELIN.Configuration;

namespace ZALRELIN.Device.WinPhone
{
    /// <summary>
    /// Parser for one photo record; each call to ParseBlock replaces the record that Data returns
    /// with a fresh FileRecord.
    /// </summary>
    class LoadPhotoBlock<T> : BaseLoadBlock<T> where T : class
    {
        FileRecord fileContent;
        public LoadPhotoBlock(string databaseName)
            : base(databaseName)
        {
        }

        /// <summary>
        /// Returns the buffer offset just past what was consumed, so the caller can go on to the
        /// next block from there; on an exception it returns the offset reached so far.
        /// </summary>
        public override int ParseBlock(byte[] datas, int start)
        {
            try
            {
                start = base.ParseBlock(datas, start);

                // dataValueIndex counts bytes within the record and grows by 3 (length plus tag)
                // plus each value's length, so the loop stops at TotalRecordLength.
                int dataValueIndex = 7;
                long valueLength = 0;
                fileContent = new FileRecord();
                while (dataValueIndex < TotalRecordLength)
                {
                    int nameLen = BitConverter.ToInt16(datas, start);
                    start += 2;
                    byte nameTag = datas[start];
                    start += 1;
                    switch (nameTag)
                    {
                        case 0x01:// file path
                            // NUL characters are trimmed from both ends of the decoded path, so
                            // padded names still give a usable file name below.
                            fileContent.Path = Encoding.UTF8.GetString(datas, start, nameLen).Trim(new char[] { '\0' });
                            break;
                        case 0x03: // file size
                            fileContent.Size = BitConverter.ToInt32(datas, start);
                            break;
                        case 0x05: // file path type
                            fileContent.PathType = Encoding.UTF8.GetString(datas, start, nameLen);
                            break;
                        // The first 0x07 field carries the content length as an Int64; the later
                        // 0x07 field with length -1 uses that stored valueLength to copy the
                        // bytes.
                        case 0x07: // file content
                            if (nameLen == -1)
                            {
                                // Stops parsing if the announced length is negative or runs past
                                // the buffer end, returning the offset just after the tag.
                                if (valueLength < 0 || valueLength > datas.Length - start)
                                    return start;
                                // Content is written only when a path field came earlier, because
                                // the local file name is taken from that path.
                                if (!string.IsNullOrEmpty(fileContent.Path))
                                {
                                    // Each file goes into its own folder under the transfer cache,
                                    // named by a GUID with its dashes removed, so photos with the
                                    // same name don't overwrite each other.
                                    string localPath = PathUtils.Combine(BaseConfig.Instance.WorkingDirectory.TransferCachePath, "BlackBerryFile", Guid.NewGuid().ToString().Replace("-", ""));
                                    if (!Directory.Exists(localPath))
                                        Directory.CreateDirectory(localPath);
                                    localPath = Path.Combine(localPath, Path.GetFileName(fileContent.Path));
                                    if (File.Exists(localPath))
                                        File.Delete(localPath);

                                    using (FileStream fs = new FileStream(localPath, FileMode.Create, FileAccess.ReadWrite))
                                    {
                                        byte[] buffer = new byte[valueLength];
                                        Array.Copy(datas, start, buffer, 0, buffer.Length);
                                        fs.Write(buffer, 0, buffer.Length);
                                        // The size from the 0x03 field is replaced by the number
                                        // of bytes actually written.
                                        fileContent.Size = valueLength;
                                        fileContent.LocalPath = localPath;
                                    }
                                }
                            }
                            else
                                valueLength = BitConverter.ToInt64(datas, start);

                            break;
                    }

                    if (nameLen > 0)
                    {
                        dataValueIndex += 3 + nameLen;
                        start += nameLen;
                    }
                    else if (nameTag == 0x07)
                    {
                        dataValueIndex += 3 + (int)valueLength;
                        start += (int)valueLength + (TotalRecordLength - dataValueIndex);
                        dataValueIndex = TotalRecordLength;
                    }
                    else
                    {
                        dataValueIndex += 3;
                    }
                }

                return start;
            }
            catch (Exception e)
            {
                Trace.WriteLine(string.Format("wp Parse BBB Contact error:{0}", e.Message));
                return start;
            }
        }

        /// <summary>
        /// Null when T is not FileRecord or before the first parse.
        /// </summary>
        internal override T Data
        {
            get { return fileContent as T; }
        }
    }

    /// <summary>
    /// Holds the parsed photo fields. LocalPath is set only once content has been written to disk.
    /// </summary>
    class FileRecord
    {
        private string path;
        public string Path
        {
            get { return path; }
            set { path = value; }
        }

        private long size;
        public long Size
        {
            get { return size; }
            set { size = value; }
        }

        private string pathType;
        public string PathType
        {
            get { return pathType; }
            set { pathType = value; }
        }

        public string LocalPath { get; set; }
    }
}
