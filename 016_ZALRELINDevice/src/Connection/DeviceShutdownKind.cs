namespace ZALRELIN.Device
{
	/// <summary>
	/// How a device is shut down or restarted; Recovery and Bootloader are other names of the
	/// restarts into those modes.
	/// </summary>
	public enum DeviceShutdownKind
	{
		Reboot = 0,
		RebootRecovery,
		Recovery = RebootRecovery,
		RebootBootloader,
		Bootloader = RebootBootloader,
		PowerOff,
	}
}
