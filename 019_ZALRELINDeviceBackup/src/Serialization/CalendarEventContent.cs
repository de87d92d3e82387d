/*
 * Wraps the array of calendar event records kept as one list.
 */
using System.Reflection;

namespace ZALRELIN.Device.Backup.Serialization
{
	class CalendarEventContent
	{
		[Obfuscation]
		public CalendarEventRecord[] Events;
	}
}
