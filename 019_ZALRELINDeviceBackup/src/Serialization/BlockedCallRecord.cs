using System.Reflection;

namespace ZALRELIN.Device.Backup.Serialization
{
	/// <summary>
	/// 拦截电话的实体
	/// </summary>
	class BlockedCallRecord : DataRecord
	{
		[Obfuscation]
		public int Id;
		[Obfuscation]
		public string Number;
		/// <summary>
		/// Number with +CountryCode prefix
		/// </summary>
		[Obfuscation]
		public string UnCanonNumber;
	}
}
