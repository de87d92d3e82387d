/*
 * A named contact property, and a list that adds entries either by label id or by name.
 */
using System;

namespace ZALRELIN.Device
{
    public interface INamedProperty : IContactProperty
    {
        String Name { get; set; }
    }

    public interface INamedPropertyList<T> : IContactPropertyList<T>
        where T : INamedProperty
    {
        T Add(Int32 labelId);
        T Add(String name);
    }
}
