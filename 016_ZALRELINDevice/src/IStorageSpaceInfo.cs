/*
 * Space figures and state for one storage area: total, available and used sizes, its medium, root
 * path, mount state and writability.
 */
using System;

namespace ZALRELIN.Device
{
    public interface IStorageSpaceInfo
    {
        String Name { get; }
        Int64 Total { get; }
        Int64 Available { get; }
        Int64 Used { get; }
        StoreMedium StoreMedium { get; }
        String RootPath { get; }
        StorageMountState MountState { get; }
        Boolean CanWrite { get; }
    }
}
