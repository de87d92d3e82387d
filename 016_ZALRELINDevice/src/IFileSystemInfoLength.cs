namespace ZALRELIN.Device
{
    /// <summary>
    /// Size part of a file-system object.
    /// </summary>
    public interface IFileSystemInfoLength
    {
        /// <summary>
        /// Size in bytes; 0 when the file is missing.
        /// </summary>
        long Length { get; }
    }
}
