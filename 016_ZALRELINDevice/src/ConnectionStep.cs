namespace ZALRELIN.Device
{
	/// <summary>
	/// Steps of a connect attempt that ConnectStepChanged reports. The parts name some steps
	/// otherwise (the step name a task raises, e.g. "NeedAuth"): those names are equal-valued aliases.
	/// </summary>
	public enum ConnectionStep
	{
		StartConnect = 0,
		/// <summary>
		/// The user must trust / authorise this computer on the device
		/// </summary>
		EnsureAuthorization,
		NeedAuth = EnsureAuthorization,
		/// <summary>
		/// The user must unlock the device with its passcode
		/// </summary>
		EnsurePassword,
		NeedUnlock = EnsurePassword,
		WaitingForConnect,
		EnsureDeviceReplugged,
		NeedReplug = EnsureDeviceReplugged,
		/// <summary>
		/// The user must switch on USB debugging
		/// </summary>
		SetupUsbDebugMode,
		EnableDebugMode = SetupUsbDebugMode,
		NeedDebuggingMode = SetupUsbDebugMode,
		/// <summary>
		/// Another program's service holds the device and must be closed
		/// </summary>
		OffDaemonService,
		WaitForDaemonRestart,
	}
}
