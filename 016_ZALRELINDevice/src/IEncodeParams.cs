namespace ZALRELIN.Device
{
    /// <summary>
    /// How media must be converted before it goes to a device.
    /// </summary>
    public interface IEncodeParams
    {
        /// <summary>
        /// Kind of media the parameters are for.
        /// </summary>
        MediaType MediaType { get; }

        /// <summary>
        /// Target picture width; 0 keeps the source's.
        /// </summary>
        int VideoWidth { get; }

        /// <summary>
        /// Target picture height; 0 keeps the source's.
        /// </summary>
        int VideoHeight { get; }
    }
}
