using System;
using System.Collections;
using System.Collections.Generic;

namespace ZALRELIN.Device
{
    /// <summary>
    /// The audio tracks of a music manager.
    /// </summary>
    public interface IAudioList : ICollection, IDataItemList, IEnumerable<IAudio>
    {
        /// <summary>
        /// Adds a new track; a bare file name goes to the default music folder.
        /// </summary>
        IAudio Add(String destFileName);

        IAudio Add(String destFileName, MediaCategoryType category);

        IAudio Find(String path);

        IAudio Find(Object id);

        void Clear();

        Boolean Remove(IAudio value);

        void RemoveAt(Int32 index);

        IAudio this[Int32 index] { get; }
    }
}
