/*
 * Mount states; unlike in StorageCardState, Mounted is 2 here, so values must be mapped, not cast.
 */
using System.Reflection;

namespace ZALRELIN.Device
{
    public enum StorageMountState
    {
        [Obfuscation]
        None = 0,
        [Obfuscation]
        Unmounted = 1,
        [Obfuscation]
        Mounted = 2,
        [Obfuscation]
        Shared = 3
    }
}
