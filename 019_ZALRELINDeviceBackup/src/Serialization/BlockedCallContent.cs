/*
 * Wraps the array of blocked call records kept as one list.
 */
using System.Reflection;

namespace ZALRELIN.Device.Backup.Serialization
{
	class BlockedCallContent
	{
		[Obfuscation]
		public BlockedCallRecord[] BlockedList;
	}
}
