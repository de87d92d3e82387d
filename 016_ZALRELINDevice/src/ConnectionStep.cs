namespace ZALRELIN.Device
{
	/// <summary>
	/// Steps of a connect attempt that ConnectStepChanged reports
	/// </summary>
	public enum ConnectionStep
	{
		StartConnect = 0,
		/// <summary>
		/// The user must trust / authorise this computer on the device
		/// </summary>
		EnsureAuthorization,
		/// <summary>
		/// The user must unlock the device with its passcode
		/// </summary>
		EnsurePassword,
		WaitingForConnect,
		EnsureDeviceReplugged,
		SetupUsbDebugMode,
		EnableDebugMode,
		/// <summary>
		/// Another program's service holds the device and must be closed
		/// </summary>
		OffDaemonService,
		WaitForDaemonRestart,
	}
}
