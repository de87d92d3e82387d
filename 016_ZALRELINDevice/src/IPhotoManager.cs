using System;

namespace ZALRELIN.Device
{
	/// <summary>
	/// Mobile photos Manager
	/// </summary>
    public interface IPhotoManager : IMobileResManager, IMobileListSync, IMobileSync, IMobileReadSync, IMobileWriteSync, IFavoriteManager, IMediaCapacitability
    {
        /// <summary>
        /// Photo Folders
        /// </summary>
        IPhotoFolderList Folders { get; }

        /// <summary>
        /// Photoss Count
        /// </summary>
        Int32 PhotoCount { get; }
    }
}
