namespace ZALRELIN.Device
{
    /// <summary>
    /// A song or other audio track; its tags (Artist, Album ...) are those of
    /// <see cref="IPlayableMedia"/>.
    /// </summary>
    public interface IAudio : IPlayableMedia
    {
    }
}
