namespace ZALRELIN.Device.IOS
{
    /// <summary>
    /// Why a phone backup cannot go on; a backup task reports it as the value of a step.
    /// </summary>
    public enum BackupErrorCode
    {
        None = 0,
        BackupIsEncrypted = 1,
    }
}
