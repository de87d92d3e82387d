using System.IO;

namespace ZALRELIN.Device
{
    /// <summary>
    /// Copies of a file's content to this computer.
    /// </summary>
    public static class IFileProviderHelper
    {
        /// <summary>
        /// Writes the first length bytes of the content to the file at path (made or replaced).
        /// </summary>
        public static void CopyTo(this IFileProvider source, string path, int length)
        {
            using (Stream input = source.OpenRead(FileOptions.SequentialScan))
            {
                if (input == null)
                {
                    throw new MobileFileNotFoundException(source.GetFileName());
                }
                using (Stream output = File.Create(path))
                {
                    byte[] buffer = new byte[65536];
                    int read;
                    while (length > 0 && (read = input.Read(buffer, 0, System.Math.Min(buffer.Length, length))) > 0)
                    {
                        output.Write(buffer, 0, read);
                        length -= read;
                    }
                }
            }
        }
    }
}
