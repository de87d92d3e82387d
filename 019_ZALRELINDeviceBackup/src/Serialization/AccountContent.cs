/*
 * Wraps the array of contact account records kept as one list.
 */
using System.Reflection;

namespace ZALRELIN.Device.Backup.Serialization
{
	class AccountContent
	{
		[Obfuscation]
		public ContactAccountRecord[] Accounts;
	}
}
