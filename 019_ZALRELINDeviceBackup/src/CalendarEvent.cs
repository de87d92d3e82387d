using System;
using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup
{
    /// <summary>
    /// A calendar event backed by a CalendarEventRecord.
    /// </summary>
    class CalendarEvent : DeviceObject<CalendarEventRecord>, ICalendarEvent
    {
        private CalendarManager owner;

        public CalendarEvent(CalendarManager owner, CalendarEventRecord record)
        {
            this.owner = owner;
            this.Record = record;
        }

        public int Id
        {
            get { return Record.Id; }
            set { Record.Id = value; }
        }

        public string Title
        {
            get { return Record.Title; }
            set { Record.Title = value; }
        }

        public string Description
        {
            get { return Record.Description; }
            set { Record.Description = value; }
        }

        public string Place
        {
            get { return Record.Place; }
            set { Record.Place = value; }
        }

        public string Notes
        {
            get { return Record.Notes; }
            set { Record.Notes = value; }
        }

        public DateTime StartTime
        {
            get { return Record.StartTime; }
            set { Record.StartTime = value; }
        }

        public DateTime EndTime
        {
            get { return Record.EndTime; }
            set { Record.EndTime = value; }
        }

        public bool AllDay
        {
            get { return Record.AllDay; }
            set { Record.AllDay = value; }
        }

        public int CalendarId
        {
            get { return Record.CalendarId; }
            set { Record.CalendarId = value; }
        }
    }
}
