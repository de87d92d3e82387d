/*
 * Root of serialized reminder data, holding the reminder records.
 */
namespace ZALRELIN.Device.Backup.Serialization
{
	internal class RemindersContent
	{
		[System.Reflection.Obfuscation]
		public ReminderRecord[] Reminders;
	}
}
