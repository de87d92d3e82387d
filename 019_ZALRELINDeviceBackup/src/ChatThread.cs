using System;

using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup
{
    /// <summary>
    /// One chat of a messenger app: its fields live in the record and its messages in the item
    /// list.
    /// </summary>
    internal class ChatThread : DataItem<ChatThreadRecord>, IWhatsappThread
    {
        ChatAppManager owner;
        ChatMsgItemList items;

        internal ChatThread(ChatAppManager owner)
        {
            this.owner = owner;
            items = new ChatMsgItemList(this);
        }

        internal ChatThread(ChatAppManager owner, ChatThreadRecord record)
            : base(record)
        {
            this.owner = owner;
            items = new ChatMsgItemList(this);
        }

        /// <summary>
        /// Accepting the thread also accepts its messages, so a save leaves both unchanged.
        /// </summary>
        public override void AcceptChanges()
        {
            base.AcceptChanges();
            items.AcceptChanges();
        }

        /// <summary>
        /// Threads are saved only through the list; this always reports failure.
        /// </summary>
        public IAsyncTask Save(SyncItemCompletedHandler completed, object userState)
        {
            return new DummyAsyncTask(false, completed, userState);
        }

        internal ChatAppManager Owner { get { return owner; } }

        public int Id
        {
            get { return Record.Id; }
            internal set { Record.Id = value; }
        }

        public string[] Numbers
        {
            get { return Record.Numbers; }
            set { Record.Numbers = value; }
        }

        public IMsgNumberList NumberInfos
        {
            get { return Util.NumberInfos(Numbers); }
        }

        public SmsContactName[] Names
        {
            get { return null; }
        }

        public string Snippet
        {
            get { return Record.Snippet; }
            set { Record.Snippet = value; }
        }

        public DateTime Time
        {
            get { return Record.Time; }
            set { Record.Time = value; }
        }

        public SmsChatType ChatType
        {
            get { return Record.ChatType; }
            set { Record.ChatType = value; }
        }

        public string ChatName
        {
            get { return Record.ChatName; }
            set { Record.ChatName = value; }
        }

        /// <summary>
        /// The chat name, else the numbers joined with ";", e.g. {"1","2"} give "1;2".
        /// </summary>
        public string DisplayName
        {
            get
            {
                if (!string.IsNullOrEmpty(ChatName) || Numbers == null)
                {
                    return ChatName;
                }
                return String.Join(";", Numbers);
            }
        }

        /// <summary>
        /// Counts messages in memory, not a stored number.
        /// </summary>
        public int MessageCount
        {
            get { return items.Count; }
        }

        public ChatMsgItemList Items
        {
            get { return items; }
        }

        IMsgItemList IMsgThread.Items
        {
            get { return items; }
        }

        public byte[] HeadImage
        {
            get { return Record.HeadImage; }
            set { Record.HeadImage = value; }
        }

        public string ContactId
        {
            get { return Record.ContactId; }
            set { Record.ContactId = value; }
        }

        public string ContactName
        {
            get { return Record.ContactName; }
            set { Record.ContactName = value; }
        }

        /// <summary>
        /// The id of the thread's last message, 0 when it has none.
        /// </summary>
        public int LastMsgId
        {
            get { return items.Count > 0 ? ((ChatMsgItem)items[items.Count - 1]).Id : 0; }
        }

        public bool IsHidden
        {
            get { return Record.IsHidden; }
            set { Record.IsHidden = value; }
        }

        /// <summary>
        /// Always null: the archive keeps no chat icon.
        /// </summary>
        public IThumbnailMedia ChatIcon
        {
            get { return null; }
        }
    }
}
