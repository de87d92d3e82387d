using System;

namespace ZALRELIN.Device
{
	/// <summary>
	/// What IDeviceConnection.ConnectPrepareCheck found ready; bit flags. AllPassed means the
	/// connection can be made now; ReadySuccessed is the same value, ReadyFailed is none.
	/// </summary>
	[Flags]
	public enum DeviceConnectPrepareStatus
	{
		None = 0x0000,
		ReadyFailed = None,
		RealtimeConnectable = 0x0001,
		DriverFound = 0x0002,
		DriverInstalled = 0x0004,
		DriverInstall = DriverFound | DriverInstalled,
		DriverInstalledWell = 0x0008,
		DriverInstallable = 0x0010,
		SettingsChecked = 0x0020,
		ConnAPIInstalled = 0x0040,
		ConnectEnabled = 0x0080,
		ServiceRunning = 0x0100,
		VidPIDCorrect = 0x0200,
		DeviceInstalled = 0x0400,
		DeviceEnabled = 0x0800,
		PrepareOK = 0x1000,
		StatusOK = 0x2000,
		ADBFileOK = 0x4000,
		FastbootFileOK = 0x8000,
		AllPassed = RealtimeConnectable | DriverInstalledWell | SettingsChecked,
		ReadySuccessed = AllPassed,
		All = 0xFFFF,
	}
}
