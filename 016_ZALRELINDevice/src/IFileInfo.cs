namespace ZALRELIN.Device
{
    /// <summary>
    /// A file: a file-system object with a length.
    /// </summary>
    public interface IFileInfo : IFileSystemInfo, IFileSystemInfoLength
    {
    }
}
