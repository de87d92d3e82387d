/*
 * Represents one conversation: a ThreadRecord holding id, counts, snippet, time, participant
 * numbers and resolved contact names, plus the SmsItemList of its messages. The owning SMSManager
 * holds the shared maxId counter. Constructors given id 0 draw the next value from it, and loading
 * from a record pushes it above the loaded id. Contact names are resolved against the device
 * contact list under its SyncRoot lock. This happens when a thread is loaded and again on demand
 * whenever the names array is empty. DisplayName and ChatName use the first participant's name,
 * falling back to the number.
 */
#region Namespace

using System;
using System.Collections.Generic;
using ZALRELIN.Device.Data;
using ZALRELIN.Device;
using ZALRELIN.Device.Base;
using ZALRELIN.Utility;
using ZALRELIN.Device.Base.SMS;
using ZALRELIN.Device.Broken;

#endregion

namespace ZALRELIN.Device.Android.Broken
{
    class SmsThread : DataItem<SmsThread.ThreadRecord>, ISmsThread
    {
        #region Inner type

        /// <summary>
        /// Field container behind SmsThread's properties; names is filled by GetContactNames or the
        /// Names setter, never by FromNode.
        /// </summary>
        public class ThreadRecord : DataRecord
        {
            public int id;
            public int msgcount;
            public int unreadcount;
            public string snippet;
            public DateTime time;
            public bool read;
            public string[] numbers;
            public SmsContactName[] names;

            public ThreadRecord()
            {
            }

            /// <summary>
            /// Copies the stored thread values; contact names are resolved separately by the
            /// loading constructor.
            /// </summary>
            public void FromNode(BaseSmsThreadRecord node)
            {
                this.id = node.id;
                this.msgcount = node.msgcount;
                this.unreadcount = node.unreadcount;
                this.snippet = node.snippet;
                this.read = node.read;
                this.numbers = node.numbers;
                this.time = node.time;
            }
        }

        #endregion

        SMSManager owner;
        SmsItemList sms;
        //所有短信的聊天线程，不需写入数据库
        bool isAllThread;
        //做连续上传操作时，判断当前操作是否已经完成
        IAsyncTask saveTask;

        /// <summary>
        /// An id of 0 means "allocate": with maxId 1042 the thread gets 1043 and the counter
        /// becomes 1043.
        /// </summary>
        internal SmsThread(SMSManager owner, int id, string[] numbers, DateTime lastTime)
        {
            this.owner = owner;
            this.sms = new SmsItemList(this);
            if (id == 0)
            {
                id = ++owner.maxId;
            }
            Record.id = id;
            Record.numbers = numbers;
            Record.time = lastTime;
        }

        /// <summary>
        /// Names are resolved immediately for loaded threads. The counter is raised to the loaded
        /// id plus 1000, so thread id 7 with maxId 3 leaves maxId at 1007.
        /// </summary>
        internal SmsThread(SMSManager owner, BaseSmsThreadRecord node)
        {
            this.owner = owner;
            this.sms = new SmsItemList(this);
            Record.FromNode(node);
            GetContactNames();
            if (node.id > owner.maxId)
            {
                owner.maxId = node.id + 1000;
            }
        }

        internal SmsThread(SMSManager owner, int id, string number, int contactId, string name, string content, DateTime time)
            : this(owner, id, number, contactId, name, content, time, false)
        {
        }

        /// <summary>
        /// Builds a single-number thread whose snippet and time come from the given content and
        /// time; id 0 allocates from the counter as above.
        /// </summary>
        internal SmsThread(SMSManager owner, int id, string number, int contactId, string name, string content, DateTime time, bool isAllThread)
        {
            this.owner = owner;
            this.isAllThread = isAllThread;
            this.sms = new SmsItemList(this);
            if (id == 0)
            {
                id = ++owner.maxId;
            }
            Record.id = id;
            Record.snippet = content;
            Record.time = time;
            Record.numbers = new string[] { number };
        }

        public ISmsItem SendSms(string toNumber, string content, SmsType smsType, SyncCompletedHandler completed, out IAsyncTask task)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Builds one entry per number, in the same order, and includes numbers with no matching
        /// contact (number only). Holding the contact list's SyncRoot lock keeps all lookups
        /// against one consistent list. With null or empty numbers the existing names are left
        /// untouched.
        /// </summary>
        void GetContactNames()
        {
            if (Record.numbers != null && Record.numbers.Length > 0)
            {
                lock (owner.Device.ContactManager.Contacts.SyncRoot)
                {
                    ContactList contacts = owner.Device.ContactManager.Contacts;
                    List<SmsContactName> names = new List<SmsContactName>();
                    foreach (string number in Record.numbers)
                    {
                        IContact contact = contacts.FindByNumber(number);
                        SmsContactName name;
                        if (contact != null)
                        {
                            name = new SmsContactName()
                            {
                                Number = number,
                                ContactId = contact.Id,
                                ContactName = contact.FullName
                            };
                        }
                        else
                        {
                            name = new SmsContactName()
                            {
                                Number = number
                            };
                        }
                        names.Add(name);
                    }
                    Record.names = names.ToArray();
                }
            }
        }

        #region ISpecialIdItemMobileDataItem Members

        public IAsyncTask Load(SyncCompletedHandler completed, object userState)
        {
            return null;
        }

        public IAsyncTask Save(SyncItemCompletedHandler completed, object userState)
        {
            return null;
        }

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

        #endregion

        /// <summary>
        /// Returns true when no save task is set; the field is read once so the test and WaitDone
        /// see the same task.
        /// </summary>
        internal bool WaitSaveDone()
        {
            IAsyncTask saveTask = this.saveTask;
            return saveTask == null || saveTask.WaitDone();
        }

        internal SMSManager Owner
        {
            get
            {
                return owner;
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

        public int MessageCount
        {
            get
            {
                return Record.msgcount;
            }
            set
            {
                Record.msgcount = value;
            }
        }

        public int UnReadCount
        {
            get
            {
                return Record.unreadcount;
            }
            set
            {
                Record.unreadcount = value;
            }
        }

        public string Snippet
        {
            get
            {
                return Record.snippet;
            }
            set
            {
                Record.snippet = value;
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

        public bool AllRead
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

        public string[] Numbers
        {
            get
            {
                return Record.numbers;
            }
        }

        /// <summary>
        /// Retries name resolution while the names array is empty, then uses only the first entry;
        /// a group thread therefore shows its first participant. Returns an empty string when there
        /// are no numbers.
        /// </summary>
        public string DisplayName
        {
            get 
            {
                if (Record.names == null || Record.names.Length == 0)
                {
                    GetContactNames();
                }
                if (Record.names != null && Record.names.Length > 0)
                {
                    SmsContactName name = Record.names[0];
                    if (string.IsNullOrEmpty(name.ContactName))
                    {
                        return name.Number;
                    }
                    return name.ContactName;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// The getter resolves names on demand like DisplayName. The setter replaces the array, and
        /// a later empty value triggers resolution again.
        /// </summary>
        public SmsContactName[] Names
        {
            get
            {
                if (Record.names == null || Record.names.Length == 0)
                {
                    GetContactNames();
                }
                return Record.names;
            }
            set
            {
                Record.names = value;
            }
        }

        public SmsItemList Items
        {
            get
            {
                return sms;
            }
        }

        /// <summary>
        /// Both interface views return the same list as Items.
        /// </summary>
        ISmsItemList ISmsThread.Items
        {
            get 
            {
                return sms;
            }
        }

        #region IMsgThread 成员

        IMsgItemList IMsgThread.Items
        {
            get { return this.sms; }
        }

        #endregion
        
        public bool IsAllThread
        {
            get { return this.isAllThread; }
        }

        #region ISmsThread 成员

        /// <summary>
        /// More than one number means Group; a single number or an empty array means Single.
        /// Numbers must not be null here.
        /// </summary>
        public SmsChatType ChatType
        {
            get 
            {
                if (Numbers.Length > 1)
                {
                    return SmsChatType.Group;
                }
                else
                {
                    return SmsChatType.Single;
                }
            }
        }

        public string ChatName
        {
            get
            {
                return this.DisplayName;
            }
        }

        #endregion
    }
}
