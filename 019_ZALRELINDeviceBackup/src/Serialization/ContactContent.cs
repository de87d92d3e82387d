/*
 * Wraps the array of contact records kept as one list.
 */
using System.Reflection;

namespace ZALRELIN.Device.Backup.Serialization
{
	class ContactContent
	{
		[Obfuscation]
		public ContactRecord[] Contacts;
	}
}
