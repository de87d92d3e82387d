namespace ZALRELIN.Device
{
	/// <summary>
	/// Guide last shown to the user for a connection
	/// </summary>
	public enum DeviceConnectionTipStatus
	{
		None = 0,
		SugReplug,
		GoToSetupUsbDebug,
		NeedDebuggingMode,
		RetryAuth,
		CloseDaemon,
		WifiOpenning,
	}
}
