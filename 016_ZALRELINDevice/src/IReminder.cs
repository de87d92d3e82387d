/*
 * A reminder keyed by an int id, with a due time and a completion time, repeat settings, a
 * priority, the list it belongs to and an optional location.
 */
using System;
using System.Collections.Generic;

namespace ZALRELIN.Device
{
    /// <summary>
    /// Reminder Interface
    /// </summary>
    public interface IReminder : IRenamableTitledObject, ITitledObject, ITimeObject, IDataItem, IRecoveryDataItem, IIntIdKeyDataItem, IMobileItemSync
    {
        String Description { get; set; }
        DateTime DueTime { get; set; }
        DateTime CompletionTime { get; set; }
        /// <summary>
        /// Repeat and the fields after it, up to EndRepeatTime, make up the reminder's repeat
        /// settings and are edited as a group.
        /// </summary>
        ReminderRepeatType Repeat { get; set; }
        Int32 RepeatInterval { get; set; }
        Int32 RepeatCount { get; set; }
        Int32[] RepeatDays { get; set; }
        ReminderRepeatWeekOfMonth RepeatWeekOfMonth { get; set; }
        DayOfWeek RepeatWeekDay { get; set; }
        DateTime EndRepeatTime { get; set; }
        ReminderPriorityLevel Priority { get; set; }
        String List { get; set; }
        String LocationTitle { get; set; }
        String Location { get; set; }
    }
}
