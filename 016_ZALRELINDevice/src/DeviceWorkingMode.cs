namespace ZALRELIN.Device
{
	/// <summary>
	/// Mode the device is running in. DownloadMode is another name of Download.
	/// </summary>
	public enum DeviceWorkingMode
	{
		Normal = 0,
		Recovery,
		RecoveryTypedProductSType,
		DFU,
		ADB,
		NonDebugging,
		Fastboot,
		FastbootModem,
		FactoryDefault,
		Download,
		DownloadMode = Download,
	}
}
