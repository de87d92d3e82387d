namespace ZALRELIN.Device
{
    /// <summary>
    /// The base info of a backup archive, which can be deleted with its file.
    /// </summary>
    public interface IBackupDeviceBaseInfo
    {
        void Delete();
    }

    /// <summary>
    /// The device info kept in a backup archive; OriginalOSPlatform is the backed-up phone's.
    /// </summary>
    public interface IBackupDeviceInfo : IDeviceInfo
    {
        MobilePlatformID OriginalOSPlatform { get; set; }
    }
}
