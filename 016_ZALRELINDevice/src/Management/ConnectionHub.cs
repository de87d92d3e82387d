using System.Collections.Generic;

namespace ZALRELIN.Device.Management
{
	/// <summary>
	/// The connections of the listed devices; raises ConnectionRemoved when a device leaves.
	/// </summary>
	public static class ConnectionHub
	{
		private static readonly List<IDeviceConnection> connections = new List<IDeviceConnection>();

		public static event DeviceConnectionChangedEventHandler ConnectionRemoved;

		public static IDeviceConnection[] Connections
		{
			get { lock (connections) { return connections.ToArray(); } }
		}

		internal static void Add(IDeviceConnection connection)
		{
			lock (connections)
			{
				if (!connections.Contains(connection))
				{
					connections.Add(connection);
				}
			}
		}

		internal static void Remove(IDeviceConnection connection)
		{
			lock (connections)
			{
				if (!connections.Remove(connection))
				{
					return;
				}
			}
			DeviceConnectionChangedEventHandler handler = ConnectionRemoved;
			if (handler != null)
			{
				handler(connection);
			}
		}
	}
}
