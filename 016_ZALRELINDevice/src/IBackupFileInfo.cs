namespace ZALRELIN.Device
{
    /// <summary>
    /// A backup file on the computer; its content opens as a device.
    /// </summary>
    public interface IBackupFileInfo : IMutableFileInfo
    {
        /// <summary>
        /// Full path of the backup file.
        /// </summary>
        string FilePath { get; }

        /// <summary>
        /// The backup opened as a device (opened on first use).
        /// </summary>
        IMobileDevice Device { get; }

        /// <summary>
        /// True when the backup's content is encrypted.
        /// </summary>
        bool IsEncryption { get; }
    }
}
