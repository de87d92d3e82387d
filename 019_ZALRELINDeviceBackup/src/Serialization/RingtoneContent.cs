/*
 * Wraps the array of ringtone records, null until set or read.
 */
using System.Reflection;

namespace ZALRELIN.Device.Backup.Serialization
{
	class RingtoneContent
	{
		[Obfuscation]
		public RingtoneRecord[] Ringtones = null;
	}
}
