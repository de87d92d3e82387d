/*
 * A data item whose 64-bit id can be read and also assigned.
 */
using System;
namespace ZALRELIN.Device
{
    public interface IRWLongIdKeyDataItem : IDataItem, IRecoveryDataItem
    {
        Int64 Id { get; set; }
    }
}
