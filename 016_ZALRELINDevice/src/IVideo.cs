namespace ZALRELIN.Device
{
    /// <summary>
    /// A video: playable, with a picture size.
    /// </summary>
    public interface IVideo : IPlayableMedia, IVisualMedia
    {
    }
}
