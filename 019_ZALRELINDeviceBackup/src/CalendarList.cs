using ZALRELIN.Device.Base;
using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup
{
    /// <summary>
    /// The calendars of the archive, kept in one property-list file.
    /// </summary>
    class CalendarList : ReadWriteSyncItemList<Calendar, ICalendar>, ICalendarList
    {
        const string CalendarListName = "Calendars.list";
        CalendarManager owner;

        public CalendarList(CalendarManager owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// A missing file gives an empty list and still counts as a successful load.
        /// </summary>
        protected override bool OnLoad(AsyncTask task, object userState)
        {
            ListClear();
            CalendarContent content = owner.Device.FileManager.LoadPList<CalendarContent>(CalendarListName);
            if (content != null && content.Calendars != null)
            {
                foreach (CalendarRecord record in content.Calendars)
                {
                    Calendar calendar = new Calendar(owner, record);
                    ListAdd(calendar);
                    calendar.AcceptChanges();
                }
            }
            return true;
        }

        /// <summary>
        /// Changes are accepted only when the file was written.
        /// </summary>
        protected override bool OnSave(AsyncTask task, object userState)
        {
            CalendarContent content = new CalendarContent();
            content.Calendars = GetRecords<CalendarRecord>();
            bool saved = owner.Device.FileManager.SavePList(CalendarListName, content);
            if (saved)
            {
                AcceptChanges();
            }
            return saved;
        }

        public ICalendar Find(int id)
        {
            foreach (Calendar item in this)
            {
                if (item.Id == id)
                {
                    return item;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// The calendar events of the archive, kept in one property-list file.
    /// </summary>
    class CalendarEventList : ReadWriteSyncItemList<CalendarEvent, ICalendarEvent>, ICalendarEventList
    {
        const string CalendarEventListName = "CalendarEvents.list";
        CalendarManager owner;

        public CalendarEventList(CalendarManager owner)
        {
            this.owner = owner;
        }

        protected override bool OnLoad(AsyncTask task, object userState)
        {
            ListClear();
            CalendarEventContent content = owner.Device.FileManager.LoadPList<CalendarEventContent>(CalendarEventListName);
            if (content != null && content.Events != null)
            {
                foreach (CalendarEventRecord record in content.Events)
                {
                    CalendarEvent item = new CalendarEvent(owner, record);
                    ListAdd(item);
                    item.AcceptChanges();
                }
            }
            return true;
        }

        protected override bool OnSave(AsyncTask task, object userState)
        {
            CalendarEventContent content = new CalendarEventContent();
            content.Events = GetRecords<CalendarEventRecord>();
            bool saved = owner.Device.FileManager.SavePList(CalendarEventListName, content);
            if (saved)
            {
                AcceptChanges();
            }
            return saved;
        }

        public ICalendarEvent Find(int id)
        {
            foreach (CalendarEvent item in this)
            {
                if (item.Id == id)
                {
                    return item;
                }
            }
            return null;
        }
    }
}
