using System.Collections;

namespace ZALRELIN.Device
{
    /// <summary>
    /// Artists, albums or genres of the music library.
    /// </summary>
    public interface IAudioCategoryList : ICollection
    {
        bool Contains(IAudioCategory value);

        /// <summary>
        /// The category with this title, or null.
        /// </summary>
        IAudioCategory Find(string title);

        IAudioCategory this[int index] { get; }
    }
}
