/*
 * Stored form of one calendar event: its texts, times, repeat settings, account and calendar
 * links, status, alarm and visibility values, time zone and all-day flag, with nested reminder and
 * attendee records kept as arrays.
 */
using System;
using System.Reflection;

namespace ZALRELIN.Device.Backup.Serialization
{
	class CalendarEventRecord : DataRecord
	{
		/// <summary>
		/// Nested record for one reminder, with its own Id and a Minutes value held as long.
		/// </summary>
		internal class ReminderRecord : DataRecord
		{
			[Obfuscation]
			public int Id;
			[Obfuscation]
			public long Minutes;
		}

		/// <summary>
		/// Nested record for one attendee: Id, Name and Email.
		/// </summary>
		internal class AttendeeRecord : DataRecord
		{
			[Obfuscation]
			public int Id;
			[Obfuscation]
			public string Name;
			[Obfuscation]
			public string Email;
		}

		#region ICalendarEventRecord Members
		[Obfuscation]
		public int Id;
		[Obfuscation]
		public string Title;
		[Obfuscation]
		public string Description;
		[Obfuscation]
		public string Place;
		[Obfuscation]
		public DateTime StartTime;
		[Obfuscation]
		public DateTime EndTime;
		[Obfuscation]
		public DateTime RepeatUntilTime;
		/// <summary>
		/// Repeat, Interval, RepeatUntilTime and RepeatCount together hold the repeat settings;
		/// nothing here checks them against each other.
		/// </summary>
		[Obfuscation]
		public CalendarEventRepeatType Repeat;
		[Obfuscation]
		public int Interval;
		[Obfuscation]
		public string AccountName;
		[Obfuscation]
		public string AccountType;
		[Obfuscation]
		public string SyncId;
		[Obfuscation]
		public string Notes;
		[Obfuscation]
		public int CalendarId;
		[Obfuscation]
		public string CalendarName;
		[Obfuscation]
		public CalendarEventStatus Status;
		[Obfuscation]
		public bool HasAlarm;
		[Obfuscation]
		public CalendarEventVisibility Visibility;
		[Obfuscation]
		public double Duration;
		[Obfuscation]
		public string TimeZone;
		[Obfuscation]
		public bool AllDay;
		[Obfuscation]
		public CalendarEventTransparency IsTransparency;
		/// <summary>
		/// Both arrays stay null unless set or read in, so code reading them must allow for null.
		/// </summary>
		[Obfuscation]
		public ReminderRecord[] Reminders;
		[Obfuscation]
		public AttendeeRecord[] Attendees;

		/// <summary>
		/// 用于记录QQ重复性事件的原始ID
		/// </summary>
		[Obfuscation]
		public int OriginID;
		/// <summary>
		/// 日程的原始时间（开始时间）
		/// </summary>
		[Obfuscation]
		public DateTime OriginDate;
		/// <summary>
		/// 日程的重复次数
		/// </summary>
		[Obfuscation]
		public int RepeatCount;
		[Obfuscation]
		public CalendarEventInviteStatus InviteStatus;
		#endregion
	}
}
