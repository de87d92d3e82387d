/*
 * Read-only added and modified timestamps of an object.
 */
using System;

namespace ZALRELIN.Device
{
    public interface ITimeObject
    {
        DateTime AddedTime { get; }
        DateTime ModifiedTime { get; }
    }
}
