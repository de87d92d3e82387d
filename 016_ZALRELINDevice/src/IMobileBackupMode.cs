/*
 * Exposes the backup manager for objects that support a backup mode.
 */
namespace ZALRELIN.Device
{
    public interface IMobileBackupMode
    {
        IMobileBackupManager BackupManager { get; }
    }
}
