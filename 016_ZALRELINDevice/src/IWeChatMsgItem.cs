/*
 * A WeChat message record; unlike IWhatsappMsgItem, its ThreadId is a string, and it also carries
 * TableId and ServerId.
 */
namespace ZALRELIN.Device
{
    public interface IWeChatMsgItem : IMsgItem, IDataItem, IRecoveryDataItem, IIntIdKeyDataItem, IMobileItemSync
    {
        string ThreadId { get; }
        int TableId { get; set; }
        long ServerId { get; set; }
        string[] HeadImage { get; }
        WeChatMsgType MsgType { get; }
    }
}
