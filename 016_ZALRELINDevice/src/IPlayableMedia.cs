namespace ZALRELIN.Device
{
    /// <summary>
    /// Media that can be played, with Duration and an object id.
    /// </summary>
    public interface IPlayableMedia : IMedia, IObjectIdKeyDataItem
    {
        double Duration { get; }
    }
}
