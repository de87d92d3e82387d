namespace ZALRELIN.Device
{
	/// <summary>
	/// How far BeginConnect brings a connection
	/// </summary>
	public enum DeviceConnectionToStatus
	{
		/// <summary>
		/// Driver and data port ready only
		/// </summary>
		PrepareDataport = 1,
		/// <summary>
		/// Session open, before the services are started
		/// </summary>
		Lockdown = 2,
		Connected = 3,
	}
}
