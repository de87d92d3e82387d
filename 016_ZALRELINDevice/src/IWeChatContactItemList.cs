/*
 * A synchronisable contact list: add with id, user name, type, flag and encoded name, find by user
 * name, and remove by value or by position. It is enumerable as contact items.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ZALRELIN.Device
{
    public interface IWeChatContactItemList : ICollection, IMobileListSync, IMobileSync, IMobileReadSync, IMobileWriteSync, IDataItemList, IEnumerable<IWeChatContactItem>
    {
        new IWeChatContactItem Add(String wechatid, String userName, WechatContactType type, int flag, String encodename);
        IWeChatContactItem Find(String userName);
        void Clear();
        Boolean Remove(IWeChatContactItem value);
        void RemoveAt(Int32 index);
        IWeChatContactItem this[Int32 index] { get; }
    }
}
