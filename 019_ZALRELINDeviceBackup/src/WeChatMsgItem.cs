/*
 * Represents one WeChat message inside a thread, as a data item whose properties read and write a
 * WeChatMsgRecord. Each message owns an attachment list and reaches its thread ID through the
 * parent thread. Assign copies the message fields from another IWeChatMsgItem, and Save returns an
 * already-finished dummy task.
 */
using System;

using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup
{
    class WeChatMsgItem : DataItem<WeChatMsgRecord>, IWeChatMsgItem
    {
        /// <summary>
        /// The parent thread; ThreadId reads thread.Id, so it must be set whenever ThreadId is
        /// used.
        /// </summary>
        WeChatThread thread;
        WeChatAttachmentList attachments;

        /// <summary>
        /// All constructors create the attachment list, so Attachments is never null.
        /// </summary>
        internal WeChatMsgItem(WeChatThread thread)
        {
            attachments = new WeChatAttachmentList(this);
            this.thread = thread;
        }

        /// <summary>
        /// Used when a message is rebuilt from a saved record, as the thread list does when it
        /// loads.
        /// </summary>
        internal WeChatMsgItem(WeChatThread thread, WeChatMsgRecord record) : base(record)
        {
            this.thread = thread;
            attachments = new WeChatAttachmentList(this);
        }

        /// <summary>
        /// Chains to the thread-only constructor so that the attachment list exists before the
        /// fields are set.
        /// </summary>
        internal WeChatMsgItem(WeChatThread thread, WeChatMsgType type, string number, string body, DateTime time)
            : this(thread)
        {
            Number = number;
            Body = body;
            MsgType = type;
            Time = time;
        }

        /// <summary>
        /// Copies only the fields listed below, and only when the source is an IWeChatMsgItem;
        /// attachments, head images and the thread are not copied, and any other source is ignored.
        /// </summary>
        public void Assign(object source)
        {
            IWeChatMsgItem wcMsg = source as IWeChatMsgItem;
            if (wcMsg != null)
            {
                Id = wcMsg.Id;
                TableId = wcMsg.TableId;
                ServerId = wcMsg.ServerId;
                MsgType = wcMsg.MsgType;
                Number = wcMsg.Number;
                Body = wcMsg.Body;
                Time = wcMsg.Time;
                SendState = wcMsg.SendState;
                Read = wcMsg.Read;
                ContactName = wcMsg.ContactName;
            }
        }

        /// <summary>
        /// Passes false to the dummy task; messages are written as part of the thread list's save.
        /// </summary>
        public IAsyncTask Save(SyncItemCompletedHandler completed, object userState)
        {
            return new DummyAsyncTask(false, completed, userState);
        }

        public WeChatThread Thread { get { return thread; } }

        public int Id
        {
            get { return Record.Id; }
            set { Record.Id = value; }
        }

        /// <summary>
        /// Not stored in the record: it is read from the parent thread on every call.
        /// </summary>
        public string ThreadId { get { return thread.Id; } }

        public int TableId
        {
            get { return Record.TableId; }
            set { Record.TableId = value; }
        }

        public long ServerId
        {
            get { return Record.ServerId; }
            set { Record.ServerId = value; }
        }

        public DateTime Time
        {
            get { return Record.Time; }
            set { Record.Time = value; }
        }

        public string Body
        {
            get { return Record.Body; }
            set { Record.Body = value; }
        }

        public WeChatMsgType MsgType
        {
            get { return Record.MsgType; }
            set { Record.MsgType = value; }
        }

        public string Number
        {
            get { return Record.Number; }
            set { Record.Number = value; }
        }

        public string ContactName
        {
            get { return Record.ContactName; }
            set { Record.ContactName = value; }
        }

        /// <summary>
        /// Stored in the record's HeadImages array as it is.
        /// </summary>
        public string[] HeadImage
        {
            get { return Record.HeadImages; }
            set { Record.HeadImages = value; }
        }

        IAttachmentList IMsgItem.Attachments { get { return attachments; } }

        /// <summary>
        /// The same list as the IMsgItem view; the thread list reads its records when it saves.
        /// </summary>
        public WeChatAttachmentList Attachments { get { return attachments; } }

        public SmsSendState SendState
        {
            get { return Record.SendState; }
            set { Record.SendState = value; }
        }

        public bool Read
        {
            get { return Record.Read; }
            set { Record.Read = value; }
        }
    }
}
