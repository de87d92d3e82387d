namespace ZALRELIN.Device
{
    /// <summary>
    /// A voice recording (voice memo).
    /// </summary>
    public interface IRecordingMedia : IPlayableMedia
    {
    }
}
