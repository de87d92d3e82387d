/*
 * A data item whose int id can be read and also assigned.
 */
using System;
namespace ZALRELIN.Device
{
    public interface IRWIntIdKeyDataItem : IDataItem, IRecoveryDataItem
    {
        Int32 Id { get; set; }
    }
}
