/*
 * Represents one stored text or multimedia message as a record inside the DataItem change-tracking
 * wrapper, and exposes its fields through the ISmsItem and IMsgItem interfaces. A message is built
 * one of two ways. It can be created new for a thread, taking its id from the owning SMSManager's
 * shared maxId counter. Or it can be built from a parsed AndroidSmsRecord, where FromNode copies
 * the fields and turns any multipart message into an MMS with attachments. Most properties read
 * and write Record directly. The contact name is looked up on demand from the device's contact
 * list by number.
 */
#region Namespace

using System;
using System.Text;
using ZALRELIN.Device;
using ZALRELIN.Device.Data;
using ZALRELIN.Device.Base;
using ZALRELIN.Utility;
using ZALRELIN.Device.Base.SMS;
using ZALRELIN.Device.Broken;
using ZALRELIN.Device.Android.Broken;

#endregion

namespace ZALRELIN.Device.Android.Broken
{
    class SmsItem : DataItem<SmsItem.SmsRecord>, ISmsItem
    {
        #region Inner type

        /// <summary>
        /// Field container for one message; SmsItem keeps it as Record, and every public property
        /// except ThreadId, ContactName and Attachments reads or writes one of these fields.
        /// </summary>
        public class SmsRecord : DataRecord
        {
            public int id;
            public string subject;
            public string content;
            public string number;
            public SmsType smstype;
            public DateTime time;
            public SmsSendState sendstate;
            public string contactid;
            public int threadid;
            public bool locked;
            public bool read;

            public SmsRecord()
            {
            }

            /// <summary>
            /// Copies the node's values. The subject comes from the PDU header when one is present,
            /// otherwise from node.subject. When the node has parts, the message becomes an MMS and
            /// its content is rebuilt: each non-SMIL part is added to smsItem's attachment list. A
            /// non-empty text/plain part adds its text; any other kept part adds one placeholder
            /// character. For example, parts [smil, text "Hi", image] give the body "Hi" plus one
            /// placeholder and two attachments. smsItem.attachments must already exist.
            /// </summary>
            public void FromNode(AndroidSmsRecord node, SmsItem smsItem)
            {
                this.id = node.id;
                this.content = node.body;
                this.subject = node.pdu == null ? node.subject : node.pdu.sub;
                this.number = node.number;
                this.smstype = node.smstype;
                this.time = node.time;
                this.sendstate = node.sendstate;
                this.threadid = node.thread_id;
                this.locked = node.locked;
                this.read = node.read;
                if (node.parts != null && node.parts.Length > 0)
                {
                    this.smstype = SmsType.MMS;
                    StringBuilder body = new StringBuilder();
                    foreach (AndroidSmsRecord.parttable ritem in node.parts)
                    {
                        // SMIL parts, matched case-insensitively, yield neither an attachment nor
                        // a body character.
                        if (!string.Equals(ritem.ct, "application/smil", StringComparison.OrdinalIgnoreCase))
                        {
                            Attachment citem = new Attachment(smsItem, ritem);
                            // The PDU's total size is given to the attachment only when the node
                            // has exactly one part, SMIL parts included; with [smil, image] the
                            // size is left as Attachment sets it.
                            if (node.pdu != null && node.parts.Length == 1)
                            {
                                citem.Size = node.pdu.m__size;
                            }
                            // This content-type test is case-sensitive, so any other spelling of
                            // text/plain counts as a placeholder part.
                            if (ritem.ct == "text/plain" && !string.IsNullOrEmpty(ritem.text))
                            {
                                body.Append(ritem.text);
                            }
                            else
                            {
                                body.Append('￼');
                            }
                            // Each attachment is accepted as soon as it is added, the same way
                            // ParseDB accepts loaded messages.
                            smsItem.attachments.ListAdd(citem);
                            citem.AcceptChanges();
                        }
                    }
                    // For multipart messages this replaces the node.body copied above.
                    this.content = body.ToString();
                }
            }
        }

        #endregion

        SmsThread thread;
        AttachmentList attachments;
        //做连续上传操作时，判断当前操作是否已经完成
        IAsyncTask saveTask;
        string contactName;

        /// <summary>
        /// Creates a new message: the manager's counter is pre-incremented, so with maxId 5000 the
        /// message gets id 5001 and maxId becomes 5001. The attachment list is left for the
        /// Attachments property to create.
        /// </summary>
        internal SmsItem(SmsThread thread)
        {
            this.thread = thread;
            Record.id = ++thread.Owner.maxId;
            Record.threadid = thread.Id;
        }

        /// <summary>
        /// The attachment list is created before FromNode runs because FromNode adds attachments to
        /// it.
        /// </summary>
        internal SmsItem(SmsThread thread, AndroidSmsRecord node)
        {
            this.thread = thread;
            this.attachments = new AttachmentList(this);
            Record.FromNode(node, this);
            // Raises the shared counter well above a loaded id: node.id 42 with maxId 10 sets
            // maxId to 1042, so the next new message gets 1043.
            if (node.id > thread.Owner.maxId)
            {
                thread.Owner.maxId = node.id + 1000;
            }
        }

        /// <summary>
        /// Chains to the thread-only constructor so the id and thread id are assigned before these
        /// fields; time and send state keep their defaults.
        /// </summary>
        internal SmsItem(SmsThread thread, string toNumber, string content, SmsType smsType) : this(thread)
        {
            Record.number = toNumber;
            Record.content = content;
            Record.smstype = smsType;
        }

        /// <summary>
        /// Copies eight message fields from any ISmsItem. Other sources are ignored. Id, thread,
        /// contact id and attachments are never copied.
        /// </summary>
        public void Assign(object source)
        {
            if (source is ISmsItem)
            {
                ISmsItem ritem = (ISmsItem)source;
                Number = ritem.Number;
                SmsType = ritem.SmsType;
                Subject = ritem.Subject;
                Body = ritem.Body;
                Time = ritem.Time;
                Read = ritem.Read;
                Locked = ritem.Locked;
                SendState = ritem.SendState;
            }
        }

        public IAsyncTask Save(SyncItemCompletedHandler completed, object userState)
        {
            return null;
        }

        /// <summary>
        /// Waits for the thread's pending save first, then this message's own. Returns true when no
        /// own task is set, otherwise whatever WaitDone reports.
        /// </summary>
        internal bool WaitSaveDone()
        {
            if (this.thread != null)
            {
                thread.WaitSaveDone();
            }
            // A single read into a local ensures the null test and WaitDone use the same task even
            // if the field is reassigned meanwhile.
            IAsyncTask saveTask = this.saveTask;
            return saveTask == null || saveTask.WaitDone();
        }

        /// <summary>
        /// Renumbers only when the ids differ and this item currently holds oldId. The change is
        /// committed with AcceptChanges, so it is not left as a pending edit.
        /// </summary>
        public void RemapId(int oldId, int newId)
        {
            if (newId != oldId)
            {
                if (oldId == Id)
                {
                    base.BeginEdit();
                    Id = newId;
                    base.EndEdit();
                    AcceptChanges();
                }
            }
        }

        public SmsThread Thread
        {
            get
            {
                return thread;
            }
        }

        public int Id
        {
            get
            {
                return Record.id;
            }
            internal set
            {
                Record.id = value;
            }
        }

        public string Number
        {
            get
            {
                return Record.number;
            }
            set
            {
                Record.number = value;
            }
        }

        public string Subject
        {
            get
            {
                return Record.subject;
            }
            set
            {
                Record.subject = value;
            }
        }

        public string Body
        {
            get
            {
                return Record.content;
            }
            set
            {
                Record.content = value;
            }
        }

        public SmsType SmsType
        {
            get
            {
                return Record.smstype;
            }
            set
            {
                Record.smstype = value;
            }
        }

        public DateTime Time
        {
            get
            {
                return Record.time;
            }
            set
            {
                Record.time = value;
            }
        }

        public SmsSendState SendState
        {
            get
            {
                return Record.sendstate;
            }
            set
            {
                Record.sendstate = value;
            }
        }

        public string ContactId
        {
            get
            {
                return Record.contactid;
            }
            set
            {
                Record.contactid = value;
            }
        }

        /// <summary>
        /// Looked up by Number on the first read and cached once found. If no contact matches, it
        /// stays null and the lookup repeats on every read; without a thread it is always null.
        /// </summary>
        public string ContactName
        {
            get
            {
                if (contactName == null && thread != null)
                {
                    IContact contact = thread.Owner.Device.ContactManager.Contacts.FindByNumber(Number);
                    if (contact != null)
                    {
                        contactName = contact.FullName;
                    }
                }
                return contactName;
            }
        }

        /// <summary>
        /// Reports the thread's live Id rather than Record.threadid, and 0 when there is no thread
        /// or the thread's ItemExists is false.
        /// </summary>
        public int ThreadId
        {
            get
            {
                if (this.thread != null && thread.ItemExists)
                {
                    return thread.Id;
                }
                return 0;
            }
        }

        public bool Locked
        {
            get
            {
                return Record.locked;
            }
            set
            {
                Record.locked = value;
            }
        }

        public bool Read
        {
            get
            {
                return Record.read;
            }
            set
            {
                Record.read = value;
            }
        }

        /// <summary>
        /// Created lazily because the thread-only constructor does not create the list.
        /// </summary>
        public AttachmentList Attachments
        {
            get
            {
                if (this.attachments == null)
                {
                    this.attachments = new AttachmentList(this);
                }
                return attachments;
            }
        }

        #region IMsgItem 成员

        IAttachmentList IMsgItem.Attachments
        {
            get { return this.Attachments; }
        }

        #endregion
    }
}
