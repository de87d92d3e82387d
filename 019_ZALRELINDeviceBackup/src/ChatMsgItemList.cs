using System;

using ZALRELIN.Device.Base;

namespace ZALRELIN.Device.Backup
{
    /// <summary>
    /// Messages of one chat; they are loaded and saved with their thread's record.
    /// </summary>
    internal class ChatMsgItemList : BaseMsgItemList<ChatMsgItem, IMsgItem>, IMsgItemList
    {
        ChatThread thread;
        int maxId;

        internal ChatMsgItemList(ChatThread thread)
        {
            this.thread = thread;
        }

        /// <summary>
        /// New messages get ids above the largest one in the list.
        /// </summary>
        protected override void OnAddItem(ChatMsgItem item)
        {
            maxId = Math.Max(maxId, item.Id);
        }

        /// <summary>
        /// A new message timed now.
        /// </summary>
        public IMsgItem Add(string number, string body)
        {
            ChatMsgItem item = new ChatMsgItem(thread);
            item.Id = ++maxId;
            item.Number = number;
            item.Body = body;
            item.Time = DateTime.Now;
            Add(item);
            return item;
        }
    }
}
