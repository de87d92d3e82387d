/*
 * A media folder that holds a list of videos.
 */
namespace ZALRELIN.Device
{
    public interface IVideoFolder : IMediaFolder
    {
        IVideoList Items { get; }
    }
}
