/*
 * Stored form of one contact account: name, type, kind and a CanAdd flag.
 */
using System.Reflection;

namespace ZALRELIN.Device.Backup.Serialization
{
	class ContactAccountRecord : DataRecord
	{
		[Obfuscation]
		public string Name;
		[Obfuscation]
		public string Type;
		[Obfuscation]
		public AccountKind Kind;
		[Obfuscation]
		public bool CanAdd;
	}
}
