namespace ZALRELIN.Device
{
    /// <summary>
    /// A drive (mounted storage), as System.IO.DriveInfo gives it.
    /// </summary>
    public interface IDriveInfo
    {
        /// <summary>
        /// Drive name, e.g. its mount path.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Total size in bytes.
        /// </summary>
        long TotalSize { get; }

        /// <summary>
        /// Free bytes.
        /// </summary>
        long AvailableFreeSpace { get; }
    }
}
