namespace ZALRELIN.Device
{
    /// <summary>
    /// An artist, album or genre of the music library.
    /// </summary>
    public interface IAudioCategory : ITitledObject, ILongIdKeyDataItem
    {
    }
}
