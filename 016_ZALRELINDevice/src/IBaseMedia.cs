namespace ZALRELIN.Device
{
    /// <summary>
    /// What every media item has: a title, times, a kind and a size, plus its thumbnail.
    /// </summary>
    public interface IBaseMedia : IRenamableTitledObject, ITimeObject, IDataItem, IMobileItemSync, IThumbnailMedia
    {
        /// <summary>
        /// Kind of the media.
        /// </summary>
        MediaType MediaType { get; }

        /// <summary>
        /// Size in bytes.
        /// </summary>
        long Size { get; }
    }
}
