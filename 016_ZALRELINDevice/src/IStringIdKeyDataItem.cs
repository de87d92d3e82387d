/*
 * Gives an item a read-only string key.
 */
using System;

namespace ZALRELIN.Device
{
    public interface IStringIdKeyDataItem
    {
        String Id { get; }
    }
}
