/*
 * One WhatsApp message, backed by a message record and bound to its thread and its attachment
 * list. Building from a record raises the manager's maxMsgId. The blank constructor assigns a
 * random id, and the draft constructor also fills in recipient, text and the current time.
 * Entering the Sleeped state empties the attachments.
 */
using System;
using ZALRELIN.Device;
using ZALRELIN.Device.Base;

namespace ZALRELIN.Device.Android.Broken
{
	class WhatsappMsgItem : BaseMsgItem<BaseWhatsappMessageRecord>, IWhatsappMsgItem
	{
		// Fields
		private WhatsappThread thread;
		WhatsappAttachmentList attachments;

		internal WhatsappMsgItem(WhatsappThread thread)
			: base()
		{
			attachments = new WhatsappAttachmentList(this);
			this.thread = thread;
			// The generator is seeded from a fresh Guid's hash, and Next yields 0 up to
			// int.MaxValue - 1; WhatsappMsgItemList.Add later replaces this id with a sequential
			// one.
			Record.id = new Random(Guid.NewGuid().GetHashCode()).Next();
		}

		internal WhatsappMsgItem(WhatsappThread thread, BaseWhatsappMessageRecord record)
			: base(record)
		{
			this.thread = thread;
			if (record.id > thread.Owner.maxMsgId)
				thread.Owner.maxMsgId = record.id;
			attachments = new WhatsappAttachmentList(this);
		}

		internal WhatsappMsgItem(WhatsappThread thread, string toNumber, string content)
			: this(thread)
		{
            // Example: "123;456;;" becomes "123;456", since only trailing semicolons are removed;
            // null or empty becomes "Draft".
            if (!string.IsNullOrEmpty(toNumber))
			    toNumber = toNumber.TrimEnd(';');
		    else
                toNumber = "Draft";
			Record.toJID = toNumber;
			Record.text = content;
			Record.time = DateTime.Now;
		}

		public override void Assign(object source)
		{
			base.Assign(source);
			var src = source as IWhatsappMsgItem;
			if (src != null)
			{
				// Only MsgType is copied here, and only when the source implements
				// IWhatsappMsgItem; the base copies the rest.
				MsgType = src.MsgType;
			}
		}
		
		protected override void OnItemChanged(DataItemAction action)
		{
			base.OnItemChanged(action);

			// Once the item is Sleeped its attachment list is empty and must be filled again by a
			// later parse.
			if (ItemState == DataItemState.Sleeped)
			{
				attachments.Clear();
			}
		}

		// Properties
		public WhatsappThread Thread
		{
			get
			{
				return this.thread;
			}
		}

		public int Id
		{
			get
			{
				return Record.id;
			}
			set
			{
				Record.id = value;
			}
		}

		public WhatsappMsgType MsgType
		{
			get
			{
				return this.Record.msgtype;
			}
			set
			{
				this.Record.msgtype = value;
			}
		}

		public int ThreadId
		{
			get
			{
				if (thread != null)
					return thread.Id;
				return 0;
			}
			set
			{
				// Looks the id up in the manager's thread list; an id with no match sets thread to
				// null, and ThreadId then reads 0.
				thread = (WhatsappThread)thread.Owner.Threads.Find(value);
			}
		}

		IAttachmentList IMsgItem.Attachments
		{
			get
			{
				return attachments;
			}
		}

		public WhatsappAttachmentList Attachments
		{
			get
			{
				return attachments;
			}
		}
	}

}
