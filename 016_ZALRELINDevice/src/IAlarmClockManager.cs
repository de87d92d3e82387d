namespace ZALRELIN.Device
{
	/// <summary>
	/// Manager of the alarm clocks of a device
	/// </summary>
	public interface IAlarmClockManager : IMobileResManager
	{
	}
}
