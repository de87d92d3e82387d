/*
 * Holds the messages of one WhatsApp thread and hands out new messages with sequential ids. OnLoad
 * does no work and reports success, because WhatsappThreadList.ParseDB appends the messages and
 * marks the list Loaded. Add relies on the owning thread to reach the manager's id counter.
 */
using ZALRELIN.Device;
using ZALRELIN.Device.Base;

namespace ZALRELIN.Device.Android.Broken
{
	class WhatsappMsgItemList : BaseMsgItemList<WhatsappMsgItem, IWhatsappMsgItem>, IWhatsappMsgItemList
	{
		private WhatsappManager manager;
		private WhatsappThread owner;

		internal WhatsappMsgItemList(WhatsappThread thread)
		{
			this.owner = thread;
		}

		internal WhatsappMsgItemList(WhatsappManager manager)
		{
			this.manager = manager;
		}

		protected override bool OnLoad(AsyncTask task, object userState)
		{
            return true;
		}

		IWhatsappMsgItem IWhatsappMsgItemList.Find(int id)
		{
			return this.Find(id);
		}

		/// <summary>
		/// Linear scan that returns the first message with a matching id, or null; if ids repeat,
		/// the earliest added wins.
		/// </summary>
		public WhatsappMsgItem Find(int id)
		{
			foreach (WhatsappMsgItem item in this)
			{
				if (item.Id == id)
				{
					return item;
				}
			}
			return null;
		}
		

		public IMsgItem Add(string number, string body)
		{
			var item = new WhatsappMsgItem(owner, number, body);
			// Example: with maxMsgId 41 the new message gets 42 and the counter becomes 42,
			// overwriting the random id from the constructor.
			item.Id = ++owner.Owner.maxMsgId;
			base.Add(item);
			return item;
		}

		bool IMobileList<IMsgItem>.Remove(IMsgItem a)
		{
			return base.Remove(a);
		}

		IMsgItem IMobileList<IMsgItem>.this[int index]
		{
			get { return this[index]; }
		}

		public override MobileSyncMethods SupportSyncMethods
		{
			get
			{
				return MobileSyncMethods.None;
			}
		}

		public override MobileSyncSupports SyncSupports
		{
			get
			{
				return (MobileSyncSupports)(MobileSyncSupports.Incremental);
			}
		}

		public WhatsappThread Owner
		{
			get
			{
				return this.owner;
			}
		}
	}
}
