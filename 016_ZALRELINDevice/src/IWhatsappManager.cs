namespace ZALRELIN.Device
{
    /// <summary>
    /// The WhatsApp chats of a phone: Threads holds IWhatsappThread items.
    /// </summary>
    public interface IWhatsappManager : IMsgResManager
    {
    }
}
