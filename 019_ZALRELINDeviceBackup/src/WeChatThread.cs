/*
 * Represents one WeChat conversation: a data item whose properties map onto a WeChatThreadRecord,
 * together with the list of messages that belongs to it. The messages are placed into the thread
 * by the thread list while it reads the message file, so Load here only starts an empty task.
 * DisplayName falls back to the thread's Numbers or Names when ChatName is empty. Assign copies
 * the identifying and summary fields from another IWeChatThread.
 */
using System;
using ZALRELIN.Common;

using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup
{
    class WeChatThread : DataItem<WeChatThreadRecord>, IWeChatThread
    {

        /// <summary>
        /// The manager the thread belongs to; it is passed on unchanged and exposed as Owner.
        /// </summary>
        WeChatManager       owner;
        WeChatMsgItemList   items;

        /// <summary>
        /// Every constructor creates the message list, so Items is never null.
        /// </summary>
        internal WeChatThread(WeChatManager owner)
        {
            this.owner = owner;
            items = new WeChatMsgItemList(this);
        }

        internal WeChatThread(WeChatManager owner, WeChatThreadRecord record)
            : base(record)
        {
            this.owner = owner;
            items = new WeChatMsgItemList(this);
        }

        /// <summary>
        /// Copies only the fields set below, and only when the source is an IWeChatThread;
        /// messages, UnReadCount, StrRes, ByteRes and Names are not copied.
        /// </summary>
        public void Assign(object source)
        {
            IWeChatThread wcThread = source as IWeChatThread;
            if (wcThread != null)
            {
                Id = wcThread.Id;
                Numbers = wcThread.Numbers;
                ChatName = wcThread.ChatName;
                ChatType = wcThread.ChatType;
                HeadImage = wcThread.HeadImage;
                Snippet = wcThread.Snippet;
                Time = wcThread.Time; ;
            }
        }

        /// <summary>
        /// The thread list has already filled Items when it loaded the file, so this only starts a
        /// plain task and returns it.
        /// </summary>
        public IAsyncTask Load(SyncCompletedHandler completed, object userState)
        {
            var task = new AsyncTask(completed, userState);
            task.Start();
            return task;
        }

        public IAsyncTask Save(SyncItemCompletedHandler completed, object userState)
        {
            // Passes false to the dummy task; threads are saved with the whole thread list.
            return new DummyAsyncTask(false, completed, userState);
        }

        public string Id
        {
            get { return Record.Id; }
            set { Record.Id = value; }
        }

        public string[] Numbers
        {
            get { return Record.Numbers; }
            set { Record.Numbers = value; }
        }

        /// <summary>
        /// Counted from the message list in memory, not read from the record.
        /// </summary>
        public int MessageCount
        {
            get { return items.Count; }
        }

        public int UnReadCount
        {
            get { return Record.UnreadCount; }
            set { Record.UnreadCount = value; }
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

        public string StrRes
        {
            get { return Record.StrRes; }
            set { Record.StrRes = value; }
        }

        public byte[] ByteRes
        {
            // Kept in the record field ByRes.
            get { return Record.ByRes; }
            set { Record.ByRes = value; }
        }

        public string ChatName
        {
            get { return Record.ChatName; }
            set { Record.ChatName = value; }
        }

        /// <summary>
        /// Uses ChatName when it is not null or empty. Otherwise a non-null Numbers is joined with
        /// ";", so ["a","b"] gives "a;b", and the join of Names is used only when Numbers is null.
        /// If all three are missing, ChatName is returned as it is.
        /// </summary>
        public string DisplayName
        {
            get
            {
                string chatname = ChatName;

                if (string.IsNullOrEmpty(chatname))
                {
                    var names = Names;
                    if (names != null && names.Length > 0)
                    {
                        chatname = StringUtils.Join<SmsContactName>(";", names);
                    }

                    var numbers = Numbers;
                    if (numbers != null)
                    {
                        chatname = String.Join(";", numbers);
                    }
                }

                return chatname;
            }
        }

        public SmsChatType ChatType
        {
            get { return Record.ChatType; }
            set { Record.ChatType = value; }
        }

        public string[] HeadImage
        {
            get { return Record.HeadImage; }
            set { Record.HeadImage = value; }
        }

        public SmsContactName[] Names
        {
            // Read-only here: it comes from the record's names field and is set only when the
            // record is loaded.
            get { return Record.names; }
        }

        public IMsgNumberList NumberInfos
        {
            // A new number list is built from Numbers on every read.
            get { return Util.NumberInfos(Numbers); }
        }

        public WeChatManager Owner { get { return owner; } }

        public WeChatMsgItemList Items { get { return items; } }

        IMsgItemList IMsgThread.Items { get { return items; } }
    }
}
