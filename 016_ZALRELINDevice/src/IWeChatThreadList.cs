/*
 * A WeChat thread list; Find takes a string id, matching IWeChatThread's string key
 * (IStringIdKeyDataItem).
 */
namespace ZALRELIN.Device
{
    public interface IWeChatThreadList : IMsgThreadList, IMobileList<IMsgThread>, System.Collections.ICollection, IMobileListSync, IMobileSync, IMobileReadSync, IMobileWriteSync, IDataItemList, System.Collections.IEnumerable
    {
        IWeChatThread Find(string id);
    }
}
