namespace ZALRELIN.Device
{
    /// <summary>
    /// Mobile MediaLibrary Manager
    /// </summary>
    public interface IMediaLibManager : IMobileResManager, IMobileListSync, IMobileSync, IMobileReadSync, IMobileWriteSync, IPlaylistManager, IMediaCategoryManager, IMediaCapacitability
    {

        /// <summary>
        /// MediaList in Manager
        /// </summary>
        IPlayableMediaList Medias { get; }

        /// <summary>
        /// SortByCategory
        /// </summary>
        IMediaCategoryList Categories { get; }

        /// <summary>
        /// Get SupportFileExtension's array by Category.
        /// </summary>
        string[] GetSupportFileExtensions(MediaCategoryType category);

        /// <summary>
        /// Get Encode params
        /// </summary>
        IEncodeParams GetEncodeParams(MediaType sourceMediaType, MediaCategoryType toCategory);
    }
}
