/*
 * A WhatsApp message list with read and write sync; Find takes the int id of an IWhatsappMsgItem.
 */
namespace ZALRELIN.Device
{
    public interface IWhatsappMsgItemList : IMsgItemList, IMobileList<IMsgItem>, System.Collections.ICollection, IDataItemList, System.Collections.IEnumerable, IMobileListSync, IMobileSync, IMobileReadSync, IMobileWriteSync
    {
        IWhatsappMsgItem Find(int id);
    }
}
