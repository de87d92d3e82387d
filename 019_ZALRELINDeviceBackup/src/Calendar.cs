/*
 * Exposes one calendar record through ICalendar. Title maps onto the record's Name, and the id and
 * account fields pass straight through. Assign copies all four fields from any other ICalendar.
 */
using ZALRELIN.Device.Backup.Serialization;


namespace ZALRELIN.Device.Backup
{
    class Calendar : DeviceObject<CalendarRecord>, ICalendar
    {
        #region 字段

        private CalendarManager owner;

        #endregion

        /// <summary>
        /// Stores the given record as Record. The other constructor leaves Record to the base's
        /// parameterless constructor.
        /// </summary>
        public Calendar(CalendarManager owner, CalendarRecord record)
        {
            this.owner = owner;
            this.Record = record;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public Calendar(CalendarManager owner)
        {
            this.owner = owner;
        }

        #region IMobileAssignable 成员

        public override void Assign(object src)
        {
            base.Assign(src);

            // Unlike the blocked-call and call items, Id is copied too, so the target takes the
            // source's identity. A source that is not an ICalendar only gets the base copy.
            if (src is ICalendar calendar)
            {
                this.Id = calendar.Id;
                this.Title = calendar.Title;
                this.AccountName = calendar.AccountName;
                this.AccountType = calendar.AccountType;
            }
        }
        #endregion

        #region ICalendar 成员

        public string AccountName
        {
            get
            {
                return Record.AccountName;
            }
            set
            {
                Record.AccountName = value;
            }

        }

        public string AccountType
        {
            get
            {
                return Record.AccountType;
            }
            set
            {
                Record.AccountType = value;
            }

        }

        public string Title
        {
            get
            {
                return Record.Name;
            }
            set
            {
                Record.Name = value;
            }

        }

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
        #endregion
    }
}
