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
		// The UI names the USB-debugging guide GoToSetupUsbDebug, the Android connection NeedDebuggingMode.
		NeedDebuggingMode = GoToSetupUsbDebug,
		RetryAuth,
		CloseDaemon,
		WifiOpenning,
	}
}
