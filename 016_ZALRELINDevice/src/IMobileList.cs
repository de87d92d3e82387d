using System.Collections ;
using System.Collections.Generic;

namespace ZALRELIN.Device
{
    /// <summary>
    /// Mobile Data Items Container
    /// </summary>
    /// <typeparam name="I">The type of elements in the list.</typeparam>
    public interface IMobileList<I> : ICollection
    {
        //
        // 摘要:
        //     Removes all elements from the list.
        void Clear();
        //
        // 摘要:
        //     Removes the first occurrence of a specific object from the list.
        //
        // 参数:
        //   item:
        //     The object to remove from the list. The value can be
        //     null for reference types.
        //
        // 返回结果:
        //     true if item is successfully removed; otherwise, false. This method also returns
        //     false if item was not found in the list.
        bool Remove(I item);
        //
        // 摘要:
        //     Removes the element at the specified index of the list.
        //
        // 参数:
        //   index:
        //     The zero-based index of the element to remove.
        void RemoveAt(int index);
        //
        // 参数:
        //   index:
        //     The zero-based index of the element to get.
        //
        // 返回结果:
        //     The element at the specified index.
        I this[int index] { get; }
    }
}
