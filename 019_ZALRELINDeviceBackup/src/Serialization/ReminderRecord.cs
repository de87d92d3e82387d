/*
 * Serialized reminder with title and description, and timestamps for creation, edit, due date,
 * completion and repeat end. It also holds repeat rules, priority, a list name and location
 * fields.
 */
using System;
using System.Collections.Generic;

namespace ZALRELIN.Device.Backup.Serialization
{
	internal class ReminderRecord : DataRecord
	{
		[System.Reflection.Obfuscation]
		public int Id;
		[System.Reflection.Obfuscation]
		public string Title;
		[System.Reflection.Obfuscation]
		public string Description;
		[System.Reflection.Obfuscation]
		public DateTime AddedTime;
		[System.Reflection.Obfuscation]
		public DateTime ModifiedTime;
		[System.Reflection.Obfuscation]
		public DateTime DueTime;
		[System.Reflection.Obfuscation]
		public DateTime CompletionTime;
		[System.Reflection.Obfuscation]
		public DateTime EndRepeatTime;
		/// <summary>
		/// Repeat kind, interval, count, days, week of month and weekday are all stored
		/// independently; the record does not check them against each other.
		/// </summary>
		[System.Reflection.Obfuscation]
		public ReminderRepeatType Repeat;
		[System.Reflection.Obfuscation]
		public int RepeatInterval;
		[System.Reflection.Obfuscation]
		public int RepeatCount;
		[System.Reflection.Obfuscation]
		public int[] RepeatDays;
		[System.Reflection.Obfuscation]
		public ReminderRepeatWeekOfMonth RepeatWeekOfMonth;
		/// <summary>
		/// Uses System.DayOfWeek, so values run from Sunday = 0 to Saturday = 6.
		/// </summary>
		[System.Reflection.Obfuscation]
		public DayOfWeek RepeatWeekDay;
		[System.Reflection.Obfuscation]
		public ReminderPriorityLevel Priority;
		[System.Reflection.Obfuscation]
		public string List;
		[System.Reflection.Obfuscation]
		public string locationTitle;
		[System.Reflection.Obfuscation]
		public string Location;
	}
}
