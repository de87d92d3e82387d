/*
 * Statistics items. The base holds a count, a size and a dirty flag, and its variants add a name
 * and data type, or sizes on SD storage. IStatItems finds items by data type.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ZALRELIN.Device
{
    public interface IStatItem
    {
        Int32 Count { get; }
        Int64 Size { get; }
        Boolean IsDirtied { get; }
    }

    public interface IStatItem2 : IStatItem
    {
        String Name { get; }
        MobileDataType Type { get; }
    }


    public interface IStatItemEx : IStatItem
    {
        Int64 SDSize { get; }
        Int64 SDExtSize { get; }
    }

    public interface IStatItems : ICollection, IEnumerable<IStatItem2>
    {
        IStatItem2 Find(MobileDataType type);
        Boolean Contains(MobileDataType type);
    }
}
