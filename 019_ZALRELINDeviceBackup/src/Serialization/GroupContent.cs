/*
 * Wraps the array of contact group records kept as one list.
 */
using System.Reflection;

namespace ZALRELIN.Device.Backup.Serialization
{
	class GroupContent
	{
		[Obfuscation]
		public ContactGroupRecord[] Groups;
	}
}
