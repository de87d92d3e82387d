/*
 * A WeChat chat thread with an unread count and its head images.
 */
namespace ZALRELIN.Device
{
    public interface IWeChatThread : IMsgThread, IDataItem, IRecoveryDataItem, IStringIdKeyDataItem, IMobileItemSync
    {
        int UnReadCount { get; }
        string[] HeadImage { get; }
    }
}
