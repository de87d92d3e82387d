/*
 * One WhatsApp conversation, backed by a thread record, owning its message list and listening to
 * it. A create, delete or update of a message marks the thread modified, but only while the thread
 * is Loaded. Building from a record raises the manager's maxThreadId, and entering the Sleeped
 * state empties the message list. Load reads nothing itself; it only starts a task carrying the
 * callback.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ZALRELIN.Common;
using ZALRELIN.Device;
using ZALRELIN.Device.Base;

namespace ZALRELIN.Device.Android.Broken
{
	class WhatsappThread : BaseMsgThread<BaseWhatsappMsgThreadRecord>,IWhatsappThread
	{
		WhatsappManager owner;
		WhatsappMsgItemList items;

		internal WhatsappThread(WhatsappManager owner)
			: base()
		{
			this.owner = owner;
			items = new WhatsappMsgItemList(this);
			// Both constructors subscribe, so message changes are seen whichever way the thread
			// was made.
			items.ItemChanged += OnSmsItemChanged;
		}

		internal WhatsappThread(WhatsappManager owner,BaseWhatsappMsgThreadRecord record)
			:base(record)
		{
			this.owner = owner;
			if(record.id > owner.maxThreadId)
			   owner.maxThreadId = record.id;

			items = new WhatsappMsgItemList(this);
			items.ItemChanged += OnSmsItemChanged;
		}

		void OnSmsItemChanged(object sender, DataItemChangeEventArgs e)
		{
            switch (e.Action)
            {
                case (DataItemAction.Create):
                case (DataItemAction.Delete):
                case (DataItemAction.Update):
                    // Changes made in any other state, such as while the thread is being built,
                    // leave it unmodified.
                    if (ItemState ==  DataItemState.Loaded)
                        SetModified();
                    break;
            }
		}

		protected override void OnItemChanged(DataItemAction action)
		{
			base.OnItemChanged(action);

			if(ItemState == DataItemState.Sleeped)
			{
				items.Clear();
			}
		}
		// Methods
		public IAsyncTask Load(SyncCompletedHandler completed, object userState)
		{
			// No work delegate is given, so the task only carries the completion callback and user
			// state.
			AsyncTask task = new AsyncTask(completed, userState);
			task.Start();
			return task;
		}

        /// <summary>
        /// Returns true at the first list entry that PhoneNumberUtils.compare matches with value;
        /// an empty list gives false.
        /// </summary>
        static bool ContainsNumber(string value, IEnumerable<string> list)
        {
            foreach (string val in list)
            {
                if (PhoneNumberUtils.compare(value, val, true)) return true;
            }
            return false;
        }

		// Properties
		public WhatsappManager Owner
		{
			get
			{
				return this.owner;
			}
		}

		public int Id
		{
			get { return Record.id; }
			set
			{
				Record.id = value;
			}
		}

		public String ContactId
		{
			get
			{
				return Record.contactuid;
			}
            set
            {
				Record.contactuid = value;
            }
		}

		public string ContactName
		{
			get
			{
				return Record.chatName;
			}
			set
			{
				Record.chatName = value;
			}
		}

		public int LastMsgId
		{
			get
			{
				return Record.lastmsgid;
			}
		}

		public string ChatIdentifier
		{
			get
			{
				return Record.contactwhatsappid;
			}
			set
			{
				Record.contactwhatsappid = value;
			}
		}

		public bool IsHidden
		{
			get
			{
				return Record.ishidden;
			}
			set
			{
				Record.ishidden = value;
			}
		}

		public WhatsappMsgItemList Items
		{
			get
			{
				return this.items;
			}
		}

		IMsgItemList IMsgThread.Items
		{
			get
			{
				return items;
			}
		}
		
	}

}
