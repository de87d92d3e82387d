/*
 * A message list that also finds its items by int id.
 */
namespace ZALRELIN.Device
{
    public interface IViberMsgItemList : IMsgItemList
    {
        IViberMsgItem Find(int id);
    }
}
