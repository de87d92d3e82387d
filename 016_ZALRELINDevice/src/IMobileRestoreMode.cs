/*
 * Exposes the restore manager for objects that support a restore mode.
 */
namespace ZALRELIN.Device
{
    public interface IMobileRestoreMode
    {
        IMobileRestoreManager RestoreManager { get; }
    }
}
