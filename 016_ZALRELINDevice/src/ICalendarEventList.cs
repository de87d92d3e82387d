using System.Collections.Generic;

namespace ZALRELIN.Device
{
	/// <summary>
	/// List of calendar events
	/// </summary>
	public interface ICalendarEventList : IMobileList<ICalendarEvent>, IMobileListSync, IMobileSync, IMobileReadSync, IMobileWriteSync, IDataItemList, IEnumerable<ICalendarEvent>
	{
		ICalendarEvent Find(int id);
	}
}
