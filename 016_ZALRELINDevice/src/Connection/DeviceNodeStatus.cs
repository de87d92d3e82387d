namespace ZALRELIN.Device
{
	/// <summary>
	/// State of a USB device node (the device or one of its interfaces) and its driver.
	/// OK is another name of Normal.
	/// </summary>
	public enum DeviceNodeStatus
	{
		Normal = 0,
		OK = Normal,
		NotStarted,
		DriverNotInstalled,
		DriverInstallPending,
		OtherInstallPending,
		Disabled,
		NoManualCheck,
		CertificateFailuer,
		Removed,
	}
}
