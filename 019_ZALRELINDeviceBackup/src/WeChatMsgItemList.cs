/*
 * Holds the messages of one WeChat thread. New messages get an integer Id one above the highest
 * seen so far, and lookup by ServerId is a linear scan. The explicit IMobileList members pass
 * Remove and indexing through to the base list.
 */
using System;
using System.Collections.Generic;

using ZALRELIN.Device.Base;

namespace ZALRELIN.Device.Backup
{
    class WeChatMsgItemList
        : BaseMsgItemList<WeChatMsgItem, IWeChatMsgItem>, IWeChatMsgItemList, IMsgItemList, IMobileList<IMsgItem>
    {
        WeChatThread thread;
        /// <summary>
        /// Starts at 0 and only goes up; Add first raises it past the ids of messages already in
        /// the list, so a new id never equals a loaded one.
        /// </summary>
        int autoId;

        internal WeChatMsgItemList(WeChatThread thread)
        {
            this.thread = thread;
        }

        /// <summary>
        /// Returns the first message with this ServerId, or null when none matches.
        /// </summary>
        public IWeChatMsgItem Find(long servierid)
        {
            foreach (WeChatMsgItem item in this)
            {
                if (item.ServerId == servierid) return item;
            }
            return null;
        }

        public IMsgItem Add(string number, string body)
        {
            // A shorthand that creates a Text message stamped with the current local time.
            return Add(WeChatMsgType.Text, number, body, DateTime.Now);
        }

        public IWeChatMsgItem Add(WeChatMsgType type, string number, string body, DateTime time)
        {
            WeChatMsgItem item = new WeChatMsgItem(thread, type, number, body, time);
            // Before an Id is assigned, autoId is raised to the largest Id in the list. For
            // example, with Ids 3 and 7 and autoId 0, autoId becomes 7 and the new message gets 8;
            // a second Add right after gives 9.
            foreach (WeChatMsgItem existing in this)
            {
                if (existing.Id > autoId) autoId = existing.Id;
            }
            item.Id = ++autoId;
            this.Add(item);
            return item;
        }

        public WeChatThread Owner { get { return thread; } }

        bool IMobileList<IMsgItem>.Remove(IMsgItem item)
        {
            return base.Remove(item);
        }

        IMsgItem IMobileList<IMsgItem>.this[int index]
        {
            get { return base[index]; }
        }
    }
}
