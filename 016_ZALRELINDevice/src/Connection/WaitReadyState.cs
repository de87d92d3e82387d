namespace ZALRELIN.Device.Connection
{
	/// <summary>
	/// What DoWaitReady waits for
	/// </summary>
	public enum WaitReadyState
	{
		/// <summary>
		/// The device is up in any mode it can be reached in
		/// </summary>
		Booted = 0,
		/// <summary>
		/// Only the debug interface (USB debugging switched on)
		/// </summary>
		DebugModeOnly,
		ReadyToCommand,
		ReadyOfFileSerivce,
		ReadyToUploadSoft,
		ReadyToUploadFirmware,
	}
}
