using System;

namespace ZALRELIN.Device
{
	/// <summary>
	/// Mobile Videos Manager
	/// </summary>
    public interface IVideoManager : IMobileResManager, IMobileListSync, IMobileSync, IMobileReadSync, IMobileWriteSync, IMediaCapacitability
    {
        /// <summary>
        /// Video Folders
        /// </summary>
        IVideoFolderList Folders { get; }

        /// <summary>
        /// Video Count
        /// </summary>
        Int32 VideoCount { get; }
    }
}
