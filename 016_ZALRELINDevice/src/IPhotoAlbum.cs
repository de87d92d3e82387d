namespace ZALRELIN.Device
{
    /// <summary>
    /// A folder of photos (folder, favorite or memory album), with a cover thumbnail.
    /// </summary>
    public interface IPhotoAlbum : IBaseFolder, IThumbnailMedia
    {
    }
}
