namespace ZALRELIN.Device
{
    // Kinds of a calendar event's fields, stored as the numbers the phone gives; nothing in the
    // tree names a member.
    public enum CalendarEventRepeatType { }
    public enum CalendarEventStatus { }
    public enum CalendarEventVisibility { }
    public enum CalendarEventTransparency { }
    public enum CalendarEventInviteStatus { }

    /// <summary>
    /// Days an alarm repeats on, stored as the number the phone gives.
    /// </summary>
    [System.Flags]
    public enum AlarmRepeats { }
}
