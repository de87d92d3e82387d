namespace ZALRELIN.Device
{
    /// <summary>
    /// A directory that can be changed (files written into it, deleted).
    /// </summary>
    public interface IMutableDirectoryInfo : IFileSystemInfo, IFileSystemInfoDeletion
    {
    }
}
