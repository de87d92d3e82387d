/*
 * Gives an item a read-only string UID as its key.
 */
using System;

namespace ZALRELIN.Device
{
    public interface IStringUIDKeyDataItem
    {
        String UID { get; }
    }
}
