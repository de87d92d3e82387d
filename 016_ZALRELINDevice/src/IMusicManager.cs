using System.Collections.Generic;

namespace ZALRELIN.Device
{
    /// <summary>
    /// Mobile Music Manager
    /// </summary>
    public interface IMusicManager : IMobileResManager, IMobileListSync, IMobileSync, IMobileReadSync, IMobileWriteSync, IPlaylistManager, IMediaCategoryManager, IMediaCapacitability
    {
        /// <summary>
        /// Mobile Audio List
        /// </summary>
        IAudioList Musics { get; }
    }
}
