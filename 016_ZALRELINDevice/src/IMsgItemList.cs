using System;

namespace ZALRELIN.Device
{
    /// <summary>
    /// Message list; Add hides the base Add so it can return a typed message item.
    /// </summary>
    public interface IMsgItemList : IMobileList<IMsgItem>, IDataItemList, IMobileReadSync
    {
        /// <summary>
        /// Add a new Msg Item
        /// </summary>
        new IMsgItem Add(String number, String body);
    }
}
