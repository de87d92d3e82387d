/*
 * Gives an item a read-only key typed as Object, so any key type fits.
 */
using System;

namespace ZALRELIN.Device
{
    public interface IObjectIdKeyDataItem
    {
        Object Id { get; }
    }
}
