using System;
using System.Collections;
using System.Collections.Generic;

namespace ZALRELIN.Device.Management
{
	/// <summary>
	/// The devices DeviceManager lists; read-only to others. Enumeration walks a copy, so the list
	/// may change meanwhile; lock SyncRoot to see it stand still.
	/// </summary>
	public class DeviceCollection : IDeviceCollect
	{
		private readonly List<IMobileDevice> items = new List<IMobileDevice>();
		private readonly object syncRoot = new object();

		public int Count
		{
			get { lock (syncRoot) { return items.Count; } }
		}

		public object SyncRoot
		{
			get { return syncRoot; }
		}

		public IMobileDevice this[int index]
		{
			get { lock (syncRoot) { return items[index]; } }
		}

		public bool IsReadOnly
		{
			get { return true; }
		}

		bool ICollection.IsSynchronized
		{
			get { return false; }
		}

		public bool Contains(IMobileDevice item)
		{
			lock (syncRoot) { return items.Exists(i => i == item); }
		}

		public IMobileDevice[] ToArray()
		{
			lock (syncRoot) { return items.ToArray(); }
		}

		public void CopyTo(IMobileDevice[] array, int arrayIndex)
		{
			lock (syncRoot) { items.CopyTo(array, arrayIndex); }
		}

		void ICollection.CopyTo(Array array, int index)
		{
			lock (syncRoot) { ((ICollection)items).CopyTo(array, index); }
		}

		public IEnumerator<IMobileDevice> GetEnumerator()
		{
			return ((IEnumerable<IMobileDevice>)ToArray()).GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		void ICollection<IMobileDevice>.Add(IMobileDevice item)
		{
			throw new NotSupportedException("DeviceManager.AddDevice lists devices");
		}

		bool ICollection<IMobileDevice>.Remove(IMobileDevice item)
		{
			throw new NotSupportedException("DeviceManager.RemoveDevice unlists devices");
		}

		void ICollection<IMobileDevice>.Clear()
		{
			throw new NotSupportedException("DeviceManager.RemoveDevice unlists devices");
		}

		/// <summary>
		/// Adds the device unless listed already (the same object or a connection to the same
		/// device); false then.
		/// </summary>
		internal bool Add(IMobileDevice device)
		{
			lock (syncRoot)
			{
				if (Find(device) != null)
				{
					return false;
				}
				items.Add(device);
				return true;
			}
		}

		/// <summary>
		/// Removes the device or the one listed for the same device; the removed one, or null.
		/// </summary>
		internal IMobileDevice Remove(IMobileDevice device)
		{
			lock (syncRoot)
			{
				IMobileDevice listed = Find(device);
				if (listed != null)
				{
					items.RemoveAll(i => i == listed);
				}
				return listed;
			}
		}

		private IMobileDevice Find(IMobileDevice device)
		{
			IDeviceBaseInfo info = device.Connection == null ? null : device.Connection.DeviceInfo;
			foreach (IMobileDevice item in items)
			{
				if (item == device)
				{
					return item;
				}
				IDeviceBaseInfo other = item.Connection == null ? null : item.Connection.DeviceInfo;
				if (info != null && other != null && !string.IsNullOrEmpty(info.Id) && info.Id == other.Id
					&& info.OSPlatform == other.OSPlatform && item.Connection.Mode == device.Connection.Mode)
				{
					return item;
				}
			}
			return null;
		}
	}
}
