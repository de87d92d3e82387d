using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ZALRELIN.Device.DataEraser.Common
{
    /// <summary>
    /// An iTunes-style backup lists its files in Manifest.mbdb ("mbdb" 5 0, then a record per file:
    /// domain, path, link target, SHA-1 and key as big-endian length-prefixed strings (0xFFFF: none),
    /// mode, inode, user, group, three times, size, protection class and its properties). A file
    /// changed in the backup needs its record's SHA-1 and size brought up to date.
    /// </summary>
    public static class MbdbFileHelper
    {
        private const int HeaderLength = 6;
        private const int FixedBeforeSize = 2 + 8 + 4 + 4 + 4 + 4 + 4;

        /// <summary>
        /// Updates the record of the backup's file named fileName from the file at filePath; a
        /// backup without Manifest.mbdb has nothing to update. False when the manifest cannot be
        /// read or written.
        /// </summary>
        public static bool UpdateMbdbFile(string backupFolder, string version, string fileName, string filePath)
        {
            string manifest = Path.Combine(backupFolder, "Manifest.mbdb");
            if (!File.Exists(manifest))
            {
                return true;
            }
            try
            {
                byte[] data = File.ReadAllBytes(manifest);
                byte[] hash;
                using (SHA1 sha = SHA1.Create())
                using (FileStream file = File.OpenRead(filePath))
                {
                    hash = sha.ComputeHash(file);
                }
                long size = new FileInfo(filePath).Length;

                MemoryStream output = new MemoryStream();
                output.Write(data, 0, HeaderLength);
                int pos = HeaderLength;
                while (pos < data.Length)
                {
                    int start = pos;
                    SkipString(data, ref pos);
                    string path = ReadString(data, ref pos);
                    SkipString(data, ref pos);
                    int hashStart = pos;
                    SkipString(data, ref pos);
                    int keyStart = pos;
                    SkipString(data, ref pos);
                    int fixedStart = pos;
                    pos += FixedBeforeSize + 8 + 1;
                    int properties = data[pos++];
                    for (int i = 0; i < properties * 2; i++)
                    {
                        SkipString(data, ref pos);
                    }

                    if (path != null && string.Equals(Path.GetFileName(path), fileName, StringComparison.OrdinalIgnoreCase))
                    {
                        output.Write(data, start, hashStart - start);
                        output.WriteByte(0);
                        output.WriteByte((byte)hash.Length);
                        output.Write(hash, 0, hash.Length);
                        output.Write(data, keyStart, fixedStart + FixedBeforeSize - keyStart);
                        for (int shift = 56; shift >= 0; shift -= 8)
                        {
                            output.WriteByte((byte)(size >> shift));
                        }
                        output.Write(data, fixedStart + FixedBeforeSize + 8, pos - (fixedStart + FixedBeforeSize + 8));
                    }
                    else
                    {
                        output.Write(data, start, pos - start);
                    }
                }
                File.WriteAllBytes(manifest, output.ToArray());
                return true;
            }
            catch (Exception ex)
            {
                ZALRELIN.Common.Loger.WriteLine("Update " + manifest + " failed: ", ex);
                return false;
            }
        }

        private static string ReadString(byte[] data, ref int pos)
        {
            int length = (data[pos] << 8) | data[pos + 1];
            pos += 2;
            if (length == 0xFFFF)
            {
                return null;
            }
            string text = Encoding.UTF8.GetString(data, pos, length);
            pos += length;
            return text;
        }

        private static void SkipString(byte[] data, ref int pos)
        {
            ReadString(data, ref pos);
        }
    }
}
