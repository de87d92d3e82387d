/*
 * Wraps the array of calendar records kept as one list.
 */
using System.Reflection;

namespace ZALRELIN.Device.Backup.Serialization
{
	class CalendarContent
	{
		[Obfuscation]
		public CalendarRecord[] Calendars;
	}
}
