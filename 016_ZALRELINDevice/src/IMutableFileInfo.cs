namespace ZALRELIN.Device
{
    /// <summary>
    /// A file that can be changed: its times can be set and it can be deleted.
    /// </summary>
    public interface IMutableFileInfo : IFileInfo, IFileSystemInfoDeletion
    {
    }
}
