using System.Collections.Generic;

namespace ZALRELIN.Device
{
	/// <summary>
	/// List of calendars
	/// </summary>
	public interface ICalendarList : IMobileList<ICalendar>, IMobileListSync, IMobileSync, IMobileReadSync, IMobileWriteSync, IDataItemList, IEnumerable<ICalendar>
	{
		ICalendar Find(int id);
	}
}
