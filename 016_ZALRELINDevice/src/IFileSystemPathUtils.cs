namespace ZALRELIN.Device
{
    /// <summary>
    /// Path rules of a device's file system (its separator may differ from the host's).
    /// </summary>
    public interface IFileSystemPathUtils
    {
        /// <summary>
        /// Separator between path parts, e.g. '/'.
        /// </summary>
        char DirectorySeparatorChar { get; }

        /// <summary>
        /// Joins two path parts with one separator.
        /// </summary>
        string Combine(string path1, string path2);

        /// <summary>
        /// Last part of the path.
        /// </summary>
        string GetFileName(string path);

        /// <summary>
        /// The path without its last part.
        /// </summary>
        string GetDirectoryName(string path);
    }
}
