using System;
using System.Collections;
using System.Collections.Generic;

namespace ZALRELIN.Device
{
    /// <summary>
    /// Copies the device lists (which are plain collections) into typed arrays.
    /// </summary>
    public static class CollectionHelper
    {
        /// <summary>
        /// The items in list order, each cast to T; throws InvalidCastException for an item that is
        /// not a T.
        /// </summary>
        public static T[] ToArray<T>(this IEnumerable source)
        {
            if (source == null)
                throw new ArgumentNullException("source");
            List<T> items = new List<T>();
            foreach (object item in source)
            {
                items.Add((T)item);
            }
            return items.ToArray();
        }

        /// <summary>
        /// The items in list order.
        /// </summary>
        public static T[] ToArray<T>(IEnumerable<T> source)
        {
            if (source == null)
                throw new ArgumentNullException("source");
            return new List<T>(source).ToArray();
        }
    }
}
