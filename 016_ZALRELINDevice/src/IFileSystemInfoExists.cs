namespace ZALRELIN.Device
{
    /// <summary>
    /// Existence part of a file-system object.
    /// </summary>
    public interface IFileSystemInfoExists
    {
        /// <summary>
        /// True when the file or directory is there now.
        /// </summary>
        bool Exists { get; }
    }
}
