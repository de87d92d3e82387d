/*
 * A WhatsApp message record whose ThreadId is an int.
 */
namespace ZALRELIN.Device
{
    public interface IWhatsappMsgItem : IMsgItem, IDataItem, IRecoveryDataItem, IIntIdKeyDataItem, IMobileItemSync
    {
        int ThreadId { get; }
        WhatsappMsgType MsgType { get; }
    }
}
