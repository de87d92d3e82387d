using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using ZALRELIN.Device.Connection;

namespace ZALRELIN.Device.Management
{
	/// <summary>
	/// Lists the phones that the device sources report and announces them: DeviceInserted once when
	/// a phone is listed, DeviceRemoved when it leaves. ScanDevices asks the sources to look and
	/// completes with the list (empty at once when there are no sources and no phones).
	/// </summary>
	public static class DeviceManager
	{
		private const int WM_DEVICECHANGE = 0x0219;
		private const int DBT_DEVNODES_CHANGED = 0x0007;
		private const int DBT_DEVICEARRIVAL = 0x8000;
		private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;

		private static readonly DeviceCollection devices = new DeviceCollection();
		private static readonly List<IDeviceSource> sources = new List<IDeviceSource>();
		private static readonly SingleAsyncTaskScheduler scanScheduler = new SingleAsyncTaskScheduler();
		private static bool scanned;

		public static DeviceCollection Devices
		{
			get { return devices; }
		}

		public static event DeviceListChangedEventHandler DeviceInserted;
		public static event DeviceListChangedEventHandler DeviceRemoved;

		#region Sources

		public static void RegisterSource(IDeviceSource source)
		{
			lock (sources)
			{
				if (!sources.Contains(source))
				{
					sources.Add(source);
				}
			}
		}

		/// <summary>
		/// Lists a phone a source found and raises DeviceInserted; false (and no event) when it is
		/// listed already or its platform is filtered out.
		/// </summary>
		public static bool AddDevice(IMobileDevice device)
		{
			if (!List(device))
			{
				return false;
			}
			Announce(device);
			return true;
		}

		/// <summary>
		/// Lists the phones one scan found, then raises DeviceInserted for each one listed, so that
		/// the first announced already sees the others in the list.
		/// </summary>
		public static void AddDevices(IEnumerable<IMobileDevice> found)
		{
			List<IMobileDevice> listed = new List<IMobileDevice>();
			foreach (IMobileDevice device in found)
			{
				if (List(device))
				{
					listed.Add(device);
				}
			}
			listed.ForEach(Announce);
		}

		private static bool List(IMobileDevice device)
		{
			if (device == null || device.Connection == null || !ConnectionFilter.IsAccepted(device.Connection.DeviceInfo))
			{
				return false;
			}
			if (!devices.Add(device))
			{
				return false;
			}
			USBDriverManager.AddDeviceInfo(device.Connection.DeviceInfo as DeviceBaseInfo);
			return true;
		}

		private static void Announce(IMobileDevice device)
		{
			DeviceListChangedEventHandler handler = DeviceInserted;
			if (handler != null)
			{
				handler(device);
			}
		}

		/// <summary>
		/// Unlists a phone that left (the object, or the one listed for the same device) and raises
		/// ConnectionHub.ConnectionRemoved and DeviceRemoved; false when it was not listed.
		/// </summary>
		public static bool RemoveDevice(IMobileDevice device)
		{
			IMobileDevice listed = device == null ? null : devices.Remove(device);
			if (listed == null)
			{
				return false;
			}
			AnnounceRemoved(listed);
			return true;
		}

		/// <summary>
		/// Unlists the phones one look found gone, then announces each as RemoveDevice does, so
		/// that the first announced already sees the others gone from the list.
		/// </summary>
		public static void RemoveDevices(IEnumerable<IMobileDevice> gone)
		{
			List<IMobileDevice> unlisted = new List<IMobileDevice>();
			foreach (IMobileDevice device in gone)
			{
				IMobileDevice listed = devices.Remove(device);
				if (listed != null)
				{
					unlisted.Add(listed);
				}
			}
			unlisted.ForEach(AnnounceRemoved);
		}

		private static void AnnounceRemoved(IMobileDevice listed)
		{
			ConnectionHub.Remove(listed.Connection);
			DeviceListChangedEventHandler handler = DeviceRemoved;
			if (handler != null)
			{
				handler(listed);
			}
		}

		#endregion

		#region Scan

		/// <summary>
		/// Has the sources look for phones (on the first scan, or when rescan) and completes with
		/// the listed devices as Result (IMobileDevice[]). Scans run one after another.
		/// </summary>
		public static IAsyncTask ScanDevices(bool rescan, SyncCompletedHandler completed, object userState)
		{
			AsyncTask task = AsyncTask.NewTask("ScanDevices", t => DoScan(t, rescan), completed, userState);
			scanScheduler.Start(task);
			return task;
		}

		private static bool DoScan(AsyncTask task, bool rescan)
		{
			if (rescan || !scanned)
			{
				IDeviceSource[] list;
				lock (sources)
				{
					list = sources.ToArray();
				}
				foreach (IDeviceSource source in list)
				{
					if (!task.CanContinue)
					{
						break;
					}
					try
					{
						source.Scan(task);
					}
					catch (Exception error)
					{
						Trace.WriteLine("DeviceManager: scan of " + source.GetType().Name + " failed: " + error);
					}
				}
				scanned = true;
			}
			task.UserResult = devices.ToArray();
			return true;
		}

		#endregion

		#region Plug notifications

		/// <summary>
		/// The window that passes its plug messages (WM_DEVICECHANGE) to WmDeviceChange; true when
		/// it has a handle. Off Windows no such message comes: the sources watch for themselves.
		/// </summary>
		public static bool RegisterUSBDevicesNotify(HandleRef window)
		{
			return window.Handle != IntPtr.Zero;
		}

		/// <summary>
		/// A device arrived or left: the sources look again.
		/// </summary>
		public static void WmDeviceChange(int msg, IntPtr wParam, IntPtr lParam)
		{
			if (msg != WM_DEVICECHANGE)
			{
				return;
			}
			switch (wParam.ToInt64())
			{
				case DBT_DEVNODES_CHANGED:
				case DBT_DEVICEARRIVAL:
				case DBT_DEVICEREMOVECOMPLETE:
					ScanDevices(true, null, null);
					break;
			}
		}

		#endregion
	}
}
