namespace ZALRELIN.Device
{
    /// <summary>
    /// Deletion part of a file-system object.
    /// </summary>
    public interface IFileSystemInfoDeletion
    {
        /// <summary>
        /// Deletes the file or directory; a missing one is not an error.
        /// </summary>
        void Delete();
    }
}
