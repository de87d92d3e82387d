/*
 * A message resource manager that adds the account and its contact list.
 */
namespace ZALRELIN.Device
{
    public interface IWeChatManager : IMsgResManager, IMobileResManager
    {
        IWeChatAccount Account { get; }
        IWeChatContactItemList Contacts { get; }
    }
}
