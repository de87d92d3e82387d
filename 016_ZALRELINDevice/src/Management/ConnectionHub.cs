namespace ZALRELIN.Device.Management
{
	/// <summary>
	/// The connections of the listed devices; raises ConnectionRemoved when a device leaves.
	/// </summary>
	public static class ConnectionHub
	{
		public static event DeviceConnectionChangedEventHandler ConnectionRemoved;

		internal static void Remove(IDeviceConnection connection)
		{
			DeviceConnectionChangedEventHandler handler = ConnectionRemoved;
			if (handler != null)
			{
				handler(connection);
			}
		}
	}
}
