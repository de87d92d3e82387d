/*
 * Stored form of one calendar: its Id, name, and the account name and type it belongs to.
 */
using System.Reflection;

namespace ZALRELIN.Device.Backup.Serialization
{
	/// <summary>
	/// 日历实体
	/// </summary>
	class CalendarRecord : DataRecord
	{
		[Obfuscation]
		public int Id;
		[Obfuscation]
		public string AccountName;
		[Obfuscation]
		public string AccountType;
		[Obfuscation]
		public string Name;
	}
}
