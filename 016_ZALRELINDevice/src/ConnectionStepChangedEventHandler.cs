namespace ZALRELIN.Device
{
	/// <summary>
	/// Handler of IDeviceConnection.ConnectStepChanged
	/// </summary>
	public delegate void ConnectionStepChangedEventHandler(object sender, ConnectionStepChangedEventArgs e);
}
