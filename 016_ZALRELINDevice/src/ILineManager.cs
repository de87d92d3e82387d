namespace ZALRELIN.Device
{
    /// <summary>
    /// The LINE chats of a phone: Threads holds ILineThread items.
    /// </summary>
    public interface ILineManager : IMsgResManager
    {
    }
}
