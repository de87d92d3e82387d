/*
 * Represents one reminder in the backup and keeps every field in a ReminderRecord that the list
 * serializes. One constructor wraps a loaded record. The other builds a new reminder from a title
 * and a due time and stamps the added and modified times with the current local time. Assign
 * copies the reminder fields from any IReminder after the base assignment, and each property reads
 * or writes the matching record field.
 */
using System;
using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup
{
    internal class Reminder : DeviceObject<ReminderRecord>, IReminder
    {
        ReminderManager owner;

        public Reminder(ReminderManager owner, ReminderRecord record) : base(record)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Added and modified times get the same DateTime.Now value; the id is left for
        /// RemindersList.Add to set.
        /// </summary>
        public Reminder(ReminderManager owner, string title, DateTime dueTime)
        {
            this.owner = owner;
            Title = title;
            DueTime = dueTime;
            AddedTime = ModifiedTime = DateTime.Now;
        }

        /// <summary>
        /// Id is not among the fields copied here; a source that is not an IReminder gets only the
        /// base assignment.
        /// </summary>
        public override void Assign(object src)
        {
            base.Assign(src);
            IReminder item = src as IReminder;
            if (item != null)
            {
                Title = item.Title;
                Description = item.Description;
                AddedTime = item.AddedTime;
                ModifiedTime = item.ModifiedTime;
                CompletionTime = item.CompletionTime;
                DueTime = item.DueTime;
                Priority = item.Priority;
                List = item.List;
                Location = item.Location;
                LocationTitle = item.LocationTitle;
                Repeat = item.Repeat;
                RepeatCount = item.RepeatCount;
                RepeatInterval = item.RepeatInterval;
                RepeatWeekOfMonth = item.RepeatWeekOfMonth;
                RepeatWeekDay = item.RepeatWeekDay;
                // RepeatDays is assigned as an array reference, so this reminder and the source
                // share one array afterward.
                RepeatDays = item.RepeatDays;
                EndRepeatTime = item.EndRepeatTime;
            }
        }

        #region IReminder 成员
        /// <summary>
        /// Id lives in the record, so it is saved with it and read back on load, where
        /// RemindersList uses it to advance its id counter.
        /// </summary>
        public int Id
        {
            get
            {
                return Record.Id;
            }

            set
            {
                Record.Id = value;
            }
        }

        public string Title
        {
            get
            {
                return Record.Title;
            }
            set
            {
                Record.Title = value;
            }
        }

        public string Description
        {
            get { return Record.Description; }
            set { Record.Description = value; }
        }

        public DateTime AddedTime
        {
            get { return Record.AddedTime; }
            set { Record.AddedTime = value; }
        }

        public DateTime ModifiedTime
        {
            get { return Record.ModifiedTime; }
            set { Record.ModifiedTime = value; }
        }

        public DateTime DueTime
        {
            get { return Record.DueTime; }
            set { Record.DueTime = value; }
        }

        public DateTime CompletionTime
        {
            get { return Record.CompletionTime; }
            set { Record.CompletionTime = value; }
        }

        public ReminderRepeatType Repeat
        {
            get { return Record.Repeat; }
            set { Record.Repeat = value; }
        }

        public int RepeatInterval
        {
            get { return Record.RepeatInterval; }
            set { Record.RepeatInterval = value; }
        }

        public int RepeatCount
        {
            get { return Record.RepeatCount; }
            set { Record.RepeatCount = value; }
        }

        public ReminderRepeatWeekOfMonth RepeatWeekOfMonth
        {
            get { return Record.RepeatWeekOfMonth; }
            set { Record.RepeatWeekOfMonth = value; }
        }

        public DayOfWeek RepeatWeekDay
        {
            get { return Record.RepeatWeekDay; }
            set { Record.RepeatWeekDay = value; }
        }

        public ReminderPriorityLevel Priority
        {
            get { return Record.Priority; }
            set { Record.Priority = value; }
        }

        public string List
        {
            get { return Record.List; }
            set { Record.List = value; }
        }

        /// <summary>
        /// Backed by a lower-case record member, unlike the other properties.
        /// </summary>
        public string LocationTitle
        {
            get { return Record.locationTitle; }
            set { Record.locationTitle = value; }
        }

        public string Location
        {
            get { return Record.Location; }
            set { Record.Location = value; }
        }

        public int[] RepeatDays
        {
            get { return Record.RepeatDays; }
            set { Record.RepeatDays = value; }
        }

        public DateTime EndRepeatTime
        {
            get { return Record.EndRepeatTime; }
            set { Record.EndRepeatTime = value; }
        }
        #endregion
    }
}
