/*
 * Stored form of one contact group: Id, name, note, and the account name and type that hold it.
 */
using System.Reflection;

namespace ZALRELIN.Device.Backup.Serialization
{
	class ContactGroupRecord : DataRecord
	{
		#region IContactGroupRecord Members
		[Obfuscation]
		public int Id;
		[Obfuscation]
		public string Name;
		[Obfuscation]
		public string Note;
		[Obfuscation]
		public string AccountName;
		[Obfuscation]
		public string AccountType; 
		#endregion
	}
}
