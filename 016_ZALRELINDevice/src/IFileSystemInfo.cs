namespace ZALRELIN.Device
{
    /// <summary>
    /// A file or directory: name, existence and times. Deletion is a separate part
    /// (<see cref="IFileSystemInfoDeletion"/>) so that data items keep their own Delete.
    /// </summary>
    public interface IFileSystemInfo : IFileSystemInfoName, IFileSystemInfoExists, IFileSystemInfoTime
    {
    }
}
