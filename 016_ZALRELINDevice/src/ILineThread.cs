namespace ZALRELIN.Device
{
    /// <summary>
    /// ILineThread class
    /// Thread for Line Managers.
    /// </summary>
    public interface ILineThread : IMsgThread, IIntIdKeyDataItem, IMobileItemSync
    {
        /// <summary>
        /// Gets the UID for Line thread.
        /// </summary>
        string UID { get; }
    }
}
