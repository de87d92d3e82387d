/*
 * Storage card states; Mounted is 0, the default value.
 */
namespace ZALRELIN.Device
{
    public enum StorageCardState
    {
        Mounted = 0,
        Unmounted = 1,
        Shared = 2,
        Removed = 3,
    }
}
