using System;

using ZALRELIN.Device.Base;
using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup
{
    /// <summary>
    /// The chats of one app; the threads, their messages and the messages' attachments are written
    /// to one property-list file, "&lt;appName&gt;.list".
    /// </summary>
    internal class ChatThreadList : BaseMsgThreadList<ChatThread, IMsgThread>, IMsgThreadList
    {
        ChatAppManager owner;
        int maxId;

        internal ChatThreadList(ChatAppManager owner)
        {
            this.owner = owner;
        }

        string ListName
        {
            get { return owner.AppName + ".list"; }
        }

        /// <summary>
        /// New threads get ids above the largest one in the list.
        /// </summary>
        protected override void OnAddItem(ChatThread item)
        {
            maxId = Math.Max(maxId, item.Id);
        }

        /// <summary>
        /// Clears first so a reload replaces the threads; a missing file gives an empty list.
        /// </summary>
        protected override bool OnLoad(AsyncTask task, object userState)
        {
            ListClear();
            ChatAppContent content = owner.Device.FileManager.LoadPList<ChatAppContent>(ListName);
            if (content != null && content.Threads != null)
            {
                foreach (ChatThreadRecord rec in content.Threads)
                {
                    ChatThread thread = new ChatThread(owner, rec);
                    ListAdd(thread);
                    foreach (ChatMsgRecord msgRec in rec.Items ?? new ChatMsgRecord[0])
                    {
                        ChatMsgItem msg = new ChatMsgItem(thread, msgRec);
                        thread.Items.ListAdd(msg);
                        foreach (ChatAttachmentRecord attRec in msgRec.Attachments ?? new ChatAttachmentRecord[0])
                        {
                            msg.Attachments.ListAdd(new ChatAttachment(msg, attRec));
                        }
                    }
                    thread.AcceptChanges();
                }
            }
            return true;
        }

        /// <summary>
        /// Each thread record is given its messages and each message record its attachments
        /// before the file is written; changes are accepted only when the write succeeded.
        /// </summary>
        protected override bool OnSave(AsyncTask task, object userState)
        {
            ChatAppContent content = new ChatAppContent();
            content.Threads = GetRecords<ChatThreadRecord>();
            foreach (ChatThread thread in this)
            {
                thread.Record.Items = thread.Items.GetRecords<ChatMsgRecord>();
                foreach (ChatMsgItem msg in thread.Items)
                {
                    msg.Record.Attachments = msg.Attachments.GetRecords<ChatAttachmentRecord>();
                }
            }

            bool ret = owner.Device.FileManager.SavePList(ListName, content);
            if (ret)
            {
                AcceptChanges();
            }
            return ret;
        }

        public IMsgThread Add(string[] numbers, DateTime lastTime)
        {
            ChatThread thread = new ChatThread(owner);
            thread.Id = ++maxId;
            thread.Numbers = numbers;
            thread.Time = lastTime;
            Add(thread);
            return thread;
        }

        IMsgThread IMsgThreadList.Find(string[] numbers)
        {
            return Find(numbers);
        }
    }
}
