/*
 * A WhatsApp thread list with read and write sync; Find takes an int, matching IWhatsappThread's
 * int key.
 */
namespace ZALRELIN.Device
{
    public interface IWhatsappThreadList : IMsgThreadList, IMobileList<IMsgThread>, System.Collections.ICollection, IDataItemList, System.Collections.IEnumerable, IMobileListSync, IMobileSync, IMobileReadSync, IMobileWriteSync
    {
        IWhatsappThread Find(int id);
    }
}
