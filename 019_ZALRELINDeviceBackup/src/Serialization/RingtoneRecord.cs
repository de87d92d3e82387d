/*
 * Adds a UID string and a ringtone type to the playable media fields.
 */
using System.Reflection;


namespace ZALRELIN.Device.Backup.Serialization
{
	/// <summary>
	/// RingtoneRecord
	/// </summary>
	class RingtoneRecord : PlayableMediaRecord
	{
		[Obfuscation]
		public string UID;
		[Obfuscation]
		public RingtoneType Type;
	}
}
