// Replacement for the outside ZALRELIN.Common.SocketHelper: whole-buffer and structure reads and writes on a stream (socket).
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace ZALRELIN.Common
{
    public static class SocketHelper
    {
        /// <summary>
        /// Reads until <paramref name="count"/> bytes arrived or the stream ended; the number read (less on end or error).
        /// </summary>
        public static int FixSizeReceive(Stream stream, byte[] buffer, int offset, int count)
        {
            int total = 0;
            try
            {
                while (total < count)
                {
                    int read = stream.Read(buffer, offset + total, count - total);
                    if (read <= 0)
                        break;
                    total += read;
                }
            }
            catch (Exception e)
            {
                if (!(e is IOException || e is ObjectDisposedException || e is NullReferenceException))
                    throw;
                Loger.WriteLine("SocketHelper.FixSizeReceive: " + e.Message, LogLevel.Debug);
            }
            return total;
        }

        /// <summary>
        /// Writes the bytes; <paramref name="count"/> on success, 0 on failure.
        /// </summary>
        public static int FixSizeSend(Stream stream, byte[] buffer, int offset, int count)
        {
            try
            {
                stream.Write(buffer, offset, count);
                return count;
            }
            catch (Exception e)
            {
                if (!(e is IOException || e is ObjectDisposedException || e is NullReferenceException))
                    throw;
                Loger.WriteLine("SocketHelper.FixSizeSend: " + e.Message, LogLevel.Debug);
                return 0;
            }
        }

        /// <summary>
        /// Writes a sequential-layout structure (or a byte array) as its raw bytes.
        /// </summary>
        public static bool Send(Stream stream, object structure)
        {
            byte[] data = structure as byte[] ?? ToBytes(structure);
            return FixSizeSend(stream, data, 0, data.Length) == data.Length;
        }

        /// <summary>
        /// Reads the raw bytes of a sequential-layout structure; false when the stream ended first.
        /// </summary>
        public static bool Receive<T>(Stream stream, out T structure)
        {
            byte[] data = new byte[Marshal.SizeOf(typeof(T))];
            if (FixSizeReceive(stream, data, 0, data.Length) != data.Length)
            {
                structure = default(T);
                return false;
            }
            structure = FromBytes<T>(data);
            return true;
        }

        private static byte[] ToBytes(object structure)
        {
            int size = Marshal.SizeOf(structure);
            byte[] data = new byte[size];
            IntPtr memory = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(structure, memory, false);
                Marshal.Copy(memory, data, 0, size);
            }
            finally
            {
                Marshal.FreeHGlobal(memory);
            }
            return data;
        }

        private static T FromBytes<T>(byte[] data)
        {
            GCHandle handle = GCHandle.Alloc(data, GCHandleType.Pinned);
            try
            {
                return (T)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(T));
            }
            finally
            {
                handle.Free();
            }
        }
    }
}
