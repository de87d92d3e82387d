namespace ZALRELIN.Device
{
	/// <summary>
	/// Status of a device connection. Connected and Online are the same value; UnAuthorized and
	/// Unauthorized too.
	/// </summary>
	public enum DeviceConnectionStatus
	{
		Offline = 0,
		Closed,
		Opened,
		Connecting,
		Negotiating,
		Ready,
		Online,
		Connected = Online,
		ConnectFailed,
		/// <summary>
		/// Device is locked by a passcode
		/// </summary>
		Locked,
		NeedAuth,
		UnAuthorized,
		Unauthorized = UnAuthorized,
		NeedReplug,
		NeedInitialize,
		Installing,
		DriverInitializePending,
		WaitingDebugModeEnabled,
		WorkingModeIncorrect,
	}
}
