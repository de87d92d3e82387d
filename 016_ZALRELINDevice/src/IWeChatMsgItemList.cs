/*
 * A list of WeChat messages whose Find looks one up by a long server id.
 */
namespace ZALRELIN.Device
{
    public interface IWeChatMsgItemList : IMsgItemList, IMobileList<IMsgItem>, System.Collections.ICollection, IDataItemList, System.Collections.IEnumerable, IMobileReadSync
    {
        IWeChatMsgItem Find(long servierid);
    }
}
