/*
 * Keeps all WeChat conversations in memory and reads and writes them, together with their messages
 * and attachments, as one property-list file. A load rebuilds threads and their messages from the
 * file's thread records. A save writes the account details and the thread records, with each
 * record's message list and each message's attachments, and accepts changes only when the write
 * succeeds.
 */
using System;
using System.Collections.Generic;

using ZALRELIN.Device.Base;
using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup
{
    class WeChatThreadList
        : BaseMsgThreadList<WeChatThread, IWeChatThread>, IWeChatThreadList, IMsgThreadList, IMobileList<IMsgThread>
    {
        /// <summary>
        /// One fixed file holds every thread, message and attachment.
        /// </summary>
        const string WeChatMsgListName = "WeChatMessages.list";

        WeChatManager owner;

        internal WeChatThreadList(WeChatManager owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Replaces the whole list. Messages are added with ListAdd into the thread they came from,
        /// and changes are accepted on each message and then on the thread, so nothing loaded from
        /// the file counts as a pending change.
        /// </summary>
        private void LoadContent(WeChatContent content)
        {
            ListClear();


            if (content != null)
            {
                WeChatThread thread;
                WeChatMsgItem msgitem;
                foreach (WeChatThreadRecord rec in content.Threads)
                {
                    thread = new WeChatThread(owner, rec);

                    ListAdd(thread);


                    foreach (WeChatMsgRecord msg in rec.Items)
                    {
                        msgitem = new WeChatMsgItem(thread, msg);
                        thread.Items.ListAdd(msgitem);

                        msgitem.AcceptChanges();
                    }

                    thread.AcceptChanges();
                }
            }
        }

        protected override bool OnLoad( AsyncTask task, object userState)
        {
            // The load always reports success; a missing or unreadable file leaves the list empty.
            WeChatContent content = owner.Device.FileManager.LoadPList<WeChatContent>(WeChatMsgListName);
            LoadContent(content);
            return true;
        }


        protected override bool OnSave( AsyncTask task, object userState)
        {
            WeChatContent content = new WeChatContent();

            // The account fields are read from the manager's current Account, so SetWeChatAccount
            // must be called before the save for them to be written.
            content.Account = Owner.Account.Id;
            content.PhoneNumber = Owner.Account.PhoneNumber;
            content.AccountName = Owner.Account.Name;

            content.Threads = GetRecords<WeChatThreadRecord>();
            foreach (WeChatThread thread in this)
            {
                WeChatThreadRecord threadRec = thread.Record;

                // The message records are placed on each thread's Record after the thread records
                // have been gathered, and each message's attachment records are placed the same
                // way right after.
                threadRec.Items = thread.Items.GetRecords<WeChatMsgRecord>();

                foreach (WeChatMsgItem msg in thread.Items)
                {
                    WeChatMsgRecord msgRec = msg.Record;
                    msgRec.Attachments = msg.Attachments.GetRecords<WeChatAttachmentRecord>();
                }
            }

            bool ret = owner.Device.FileManager.SavePList(WeChatMsgListName, content);

            // If the write fails, the changes stay pending, so a later save can try again.
            if (ret) AcceptChanges();

            return ret;
        }

        /// <summary>
        /// Compares thread Ids ordinally, ignoring case, and returns the first match, or null when
        /// none matches.
        /// </summary>
        public IWeChatThread Find(string chatid)
        {
            foreach (WeChatThread item in this)
            {
                if (String.Equals(item.Id, chatid, StringComparison.OrdinalIgnoreCase)) return item;
            }
            return null;
        }

        /// <summary>
        /// The new thread gets only its Time; it is added through Add, so it counts as a change
        /// until the next save.
        /// </summary>
        public IMsgThread Add(string[] numbers, DateTime lastTime)
        {
            WeChatThread wt = new WeChatThread(owner);
            wt.Time = lastTime;
            this.Add(wt);
            return wt;
        }

        public WeChatManager Owner { get { return owner; } }

        IMsgThread IMsgThreadList.Find(string[] numbers)
        {
            return base.Find(numbers);
        }

        bool IMobileList<IMsgThread>.Remove(IMsgThread item)
        {
            return base.Remove(item);
        }

        IMsgThread IMobileList<IMsgThread>.this[int index]
        {
            get { return base[index]; }
        }
    }
}
