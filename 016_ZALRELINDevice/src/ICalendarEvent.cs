using System;

namespace ZALRELIN.Device
{
	/// <summary>
	/// An event of a calendar
	/// </summary>
	public interface ICalendarEvent : IDataItem, IIntIdKeyDataItem, IMobileItemSync
	{
		string Title { get; set; }
		string Description { get; set; }
		/// <summary>
		/// Where the event takes place
		/// </summary>
		string Place { get; set; }
		string Notes { get; set; }
		DateTime StartTime { get; set; }
		DateTime EndTime { get; set; }
		bool AllDay { get; set; }
		/// <summary>
		/// Id of the ICalendar the event belongs to
		/// </summary>
		int CalendarId { get; set; }
	}
}
