using System;

using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup
{
    /// <summary>
    /// One message of a chat; its attachments are kept in their own list.
    /// </summary>
    internal class ChatMsgItem : DataItem<ChatMsgRecord>, IMsgItem
    {
        ChatThread thread;
        ChatAttachmentList attachments;

        internal ChatMsgItem(ChatThread thread)
        {
            this.thread = thread;
            attachments = new ChatAttachmentList(this);
        }

        internal ChatMsgItem(ChatThread thread, ChatMsgRecord record)
            : base(record)
        {
            this.thread = thread;
            attachments = new ChatAttachmentList(this);
        }

        /// <summary>
        /// Accepting the message also accepts its attachments.
        /// </summary>
        public override void AcceptChanges()
        {
            base.AcceptChanges();
            attachments.AcceptChanges();
        }

        /// <summary>
        /// Messages are saved only through the thread list; this always reports failure.
        /// </summary>
        public IAsyncTask Save(SyncItemCompletedHandler completed, object userState)
        {
            return new DummyAsyncTask(false, completed, userState);
        }

        internal ChatThread Thread { get { return thread; } }

        public int Id
        {
            get { return Record.Id; }
            internal set { Record.Id = value; }
        }

        public string Number
        {
            get { return Record.Number; }
            set { Record.Number = value; }
        }

        public string Body
        {
            get { return Record.Body; }
            set { Record.Body = value; }
        }

        public DateTime Time
        {
            get { return Record.Time; }
            set { Record.Time = value; }
        }

        public bool Read
        {
            get { return Record.Read; }
            set { Record.Read = value; }
        }

        public SmsSendState SendState
        {
            get { return Record.SendState; }
            set { Record.SendState = value; }
        }

        public string ContactName
        {
            get { return Record.ContactName; }
            set { Record.ContactName = value; }
        }

        public ChatAttachmentList Attachments
        {
            get { return attachments; }
        }

        IAttachmentList IMsgItem.Attachments
        {
            get { return attachments; }
        }
    }
}
