/*
 * A playable media item keyed by object id, carrying its duration and descriptive tags such as
 * artist and year.
 */
namespace ZALRELIN.Device
{
    public interface IPlayableMedia : IMedia, IObjectIdKeyDataItem
    {
        double Duration { get; }
        string Artist { get; }
        string Album { get; }
        string Genre { get; }
        int Year { get; }
    }
}
