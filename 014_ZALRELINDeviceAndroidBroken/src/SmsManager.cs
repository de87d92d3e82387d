using System;
using System.Collections.Generic;
using ZALRELIN.Device.Base;
using ZALRELIN.Utilities.DB;
using ZALRELIN.Device.Management;
using ZALRELIN.Conversion;

namespace ZALRELIN.Device.Android.Broken
{
	/// <summary>
	/// Represents an object to access Sms Manager in DUT.
	/// </summary>
	internal class SMSManager : ISmsManager, IMediaCapacitability
	{
		private const SmsCapacitabilities capacitities = SmsCapacitabilities.SendSms | SmsCapacitabilities.ClearSms;

		SmsThreadList threads;
		SmsItemList allSms;
		BrokenDevice device;

		private static string[] supportFileExtensions = { "mp4", "3gp", "m4v" };

		/// <summary>
		/// Initializes a new instance of the <see cref="SMSManager"/> class with the specific owner <see cref="BrokenDevice"/>.
		/// </summary>
		/// <param name="device">The owner device</param>
		public SMSManager(BrokenDevice device)
		{
			this.device = device;
			this.threads = new SmsThreadList(this);
			this.allSms = new SmsItemList(this);
		}

		internal string saveSmsAppName;

		internal int maxId;

		#region ISmsManager 成员

		/// <summary>
		/// Starts the task that clears all sms items.
		/// </summary>
		/// <param name="completed">An optional delegate to receive asynchronous result</param>
		/// <param name="userState">An optional user-defined object that is passed to the method represented by the callback parameter</param>
		/// <returns>An object represents the async task</returns>
		public IAsyncTask ClearAll(SyncCompletedHandler completed, object userState)
		{
			return null;
		}

		/// <summary>
		/// Preprares saving, for example query all instance id, or clears all items.
		/// </summary>
		/// <param name="purpose">The purpose of preprares saving, can be sync items or others</param>
		/// <param name="completed">An optional delegate to receive asynchronous result</param>
		/// <param name="userState">An optional user-defined object that is passed to the method represented by the asyncFunc parameter</param>
		/// <returns>An object represents the async task</returns>
		public IAsyncTask PrepareSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
		{
			switch (purpose)
			{
				case PurposeOfPrepareSave.SyncMasterItems:
					return new DummyAsyncTask(true, completed, userState);
				case PurposeOfPrepareSave.ReplaceMasterItems:
					// The thread list is reloaded only when it is not Done.
					if (threads.SyncState == SyncState.Done)
					{
						return new DummyAsyncTask(true, completed, userState);
					}
					return threads.Load(completed, userState);
				case PurposeOfPrepareSave.ResetCompleted:
					return ClearAll(completed, userState);
				default:
					throw new ArgumentOutOfRangeException("Purpose");
			}
		}

		public IAsyncTask CheckSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
		{
			return null;
		}

		/// <summary>
		/// Send an sms item.
		/// </summary>
		/// <param name="toNumber">Recpient of the sending sms item</param>
		/// <param name="content">Content of the sms item</param>
		/// <param name="smsType">Type of the sending sms item</param>
		/// <param name="completed">An optional delegate to receive asynchronous result</param>
		/// <param name="task">An optional output object to store an instance of IAsyncTask</param>
		/// <returns>An object reference the sms item stored in device, if error occurs, returns null</returns>
		public ISmsItem SendSms(string toNumber, string content, SmsType smsType, SyncCompletedHandler completed, out IAsyncTask task)
		{
			task = null;
			return null;
		}

		public IAsyncTask CheckLoad(PurposeOfPrepareLoad purpose, SyncCompletedHandler completed, object userState)
		{
			return null;
		}

		/// <summary>
		/// Gets the count of all sms items.
		/// </summary>
		public int SMSCount
		{
			get
			{
				// Thread items are counted first; the flat list is used only when threads are not
				// loaded, and the count is 0 when neither is.
				if (threads.SyncState == SyncState.Done)
				{
					int count = 0;
					foreach (var thd in threads)
					{
						count += thd.Items.Count;
					}
					return count;
				}
				else if (allSms.SyncState == SyncState.Done)
				{
					return allSms.Count;
				}
				else
				{
					return 0;
				}
			}
		}

		/// <summary>
		/// Get the owner <see cref="BrokenDevice"/> object.
		/// </summary>
		public BrokenDevice Device
		{
			get { return device; }
		}

		ISmsThreadList ISmsManager.Threads
		{
			get { return threads; }
		}

		/// <summary>
		/// Gets the list of SmsThreads on DUT.
		/// </summary>
		public SmsThreadList Threads
		{
			get { return threads; }
		}

		ISmsItemList ISmsManager.AllSms
		{
			get { return this.AllSms; }
		}

		/// <summary>
		/// Gets the list of SmsItems on DUT.
		/// </summary>
		/// <remarks>ZALRELIN does not need to load this list because always empty.</remarks>
		public SmsItemList AllSms
		{
			get { return allSms; }
		}

		/// <summary>
		/// The callog capacitabilities of the specific device.
		/// </summary>
		public SmsCapacitabilities Capacitabilities
		{
			get { return capacitities; }
		}

		public string[] SupportFileExtensions
		{
			get { return supportFileExtensions; }
		}

		public IEncodeParams EncodeParams
		{
			get
			{
				// Encoding parameters come from the device screen size with video media type and
				// the iOS platform id.
				return EPEncodeParams.Build(device.DeviceInfo.ScreenSize, MediaType.Video, MobilePlatformID.iOS);
			}
		}

		private SmsNotificationEventHandler smsNotification;
		/// <summary>
		/// A delegate event that is Invoked when a sms item was recved by the specific device.
		/// </summary>
		public event SmsNotificationEventHandler SmsNotification
		{
			// Same lock-free compare-and-swap add and remove pattern as in the call manager.
			add
			{
				SmsNotificationEventHandler handler = smsNotification;
				SmsNotificationEventHandler v;
				do
				{
					v = handler;
					SmsNotificationEventHandler v2 = (SmsNotificationEventHandler)Delegate.Combine(v, value);
					handler = System.Threading.Interlocked.CompareExchange<SmsNotificationEventHandler>(ref smsNotification, v2, v);
				} while (handler != v);
			}
			remove
			{
				SmsNotificationEventHandler handler = smsNotification;
				SmsNotificationEventHandler v;
				do
				{
					v = handler;
					SmsNotificationEventHandler v2 = (SmsNotificationEventHandler)Delegate.Remove(v, value);
					handler = System.Threading.Interlocked.CompareExchange<SmsNotificationEventHandler>(ref smsNotification, v2, v);
				} while (handler != v);
			}
		}
		#endregion

		#region IMediaCapacitability 成员

		MediaCapacitability IMediaCapacitability.Capacitabilities
		{
			get { return MediaCapacitability.Read | MediaCapacitability.SyncROWaytoPC; }
		}

		#endregion
	}

}
