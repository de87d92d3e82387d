namespace ZALRELIN.Device
{
	/// <summary>
	/// Calendar manager: the calendars of the device and their events
	/// </summary>
	public interface ICalendarManager : IMobileResManager, IMobileReadSync, IMobilePrepareSaveSync, IMobileStatistics
	{
		ICalendarList Calendars { get; }

		ICalendarEventList Events { get; }
	}
}
