/*
 * A media folder that is also a photo album and holds a list of photos.
 */
namespace ZALRELIN.Device
{
    public interface IPhotoFolder : IMediaFolder, IPhotoAlbum
    {
        IPhotoList Items { get; }
    }
}
