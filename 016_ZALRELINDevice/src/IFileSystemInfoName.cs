namespace ZALRELIN.Device
{
    /// <summary>
    /// Name part of a file-system object, as System.IO.FileSystemInfo gives it.
    /// </summary>
    public interface IFileSystemInfoName
    {
        /// <summary>
        /// Name of the file or directory, without its parent path.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Full path of the file or directory.
        /// </summary>
        string FullName { get; }
    }
}
