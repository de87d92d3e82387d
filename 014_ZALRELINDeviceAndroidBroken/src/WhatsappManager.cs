/*
 * Root of a device's WhatsApp data: it owns the thread list and the highest thread and message ids
 * seen so far. Thread and message constructors raise these ids, and the Add methods increment them
 * to issue new ones. MsgCount either returns a cached statistic or recounts the loaded threads.
 */
using ZALRELIN.Device;
using ZALRELIN.Device.Base;
using ZALRELIN.Device.Android.Broken.Recovery;

namespace ZALRELIN.Device.Android.Broken
{
	class WhatsappManager : IWhatsappManager
	{
		BrokenDevice device;
		WhatsappThreadList threads;

		/// <summary>
		/// Raised by every thread built from a record with a larger id. Example: records with ids 3
		/// and 7 leave 7, so the next WhatsappThreadList.Add assigns 8.
		/// </summary>
		internal int maxThreadId = 0;
		internal int maxMsgId = 0;

		public WhatsappManager(BrokenDevice device)
		{
			this.device = device;
			threads = new WhatsappThreadList(this);
		}

		#region IMobileResManager Members
		IMsgThreadList IMsgResManager.Threads
		{
			get {return threads;}
		}
		#endregion //IMobileResManager Members

		#region IWhatsappManager Members
		public WhatsappThreadList Threads
		{
			get
			{
				return threads;
			}
		}

		public int MsgCount
		{
			get 
			{
				// Example: with a dirtied statistic and threads not loaded the result is 0; with
				// threads loaded holding 3 and 5 messages it is 8; with a clean statistic the
				// cached Count is returned.
				if(threads.StatItem.IsDirtied)
				{
					int count = 0;
					if(threads.SyncState == SyncState.Loaded)
					{
						foreach(WhatsappThread thread in threads)
						{
							count += thread.Items.Count;
						}
					}
					return count;
				}
				else
				{
					return threads.StatItem.Count;
				}
			}
		}

		#endregion // IWhatsappManager Members

		public BrokenDevice Device
		{
			get { return device; }
		}
	}

}
