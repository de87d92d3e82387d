/*
 * Wraps one call-log record and translates between the caller's view and the stored form. Times
 * are local outside and UTC in the record. Durations are a TimeSpan outside and a number of
 * seconds inside. All other fields pass straight through to the record, and Assign copies them
 * from any other call item. CallItemList creates these items both from loaded records and for
 * newly added calls.
 */
using ZALRELIN.Device.Backup.Serialization;
using ZALRELIN.Device.Base;
using ZALRELIN.Device.Base.Utility;

namespace ZALRELIN.Device.Backup
{
    /// <summary>
    /// 通话记录条目
    /// </summary>
    class CallItem : DeviceObject<CalllogRecord>, ICallItem
    {
        #region 字段
        private CalllogManager owner;
       #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public CallItem(CalllogManager owner, CalllogRecord callLog)
            : base(callLog)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Builds a new call, converting the time to UTC and reducing the duration to seconds just
        /// as the Time and Duration setters do. Id is left for CallItemList.Add to set.
        /// </summary>
        public CallItem(CalllogManager owner, string number, System.DateTime time, System.TimeSpan duration, CallType calltype)
        {
            this.owner = owner;
            this.Record.Number = number;
            this.Record.Time = DateTimeUtility.LocalToUtc(time);
            this.Record.Duration = duration.TotalSeconds;
            this.Record.CallType = calltype;
        }


        public override void Assign(object source)
        {
            base.Assign(source);

            // Copies every ICallItem field except Id. It goes through the properties, so Time and
            // Duration get the same local/UTC and seconds conversions as any other set.
            if (source is ICallItem call)
            {
                this.ContactId = call.ContactId;
                this.Number = call.Number;
                this.Time = call.Time;
                this.CallType = call.CallType;
                this.Duration = call.Duration;
                this.ContactName = call.ContactName;
                this.Location = call.Location;
                this.ServiceProvider = call.ServiceProvider;
                this.ExtCallType = call.ExtCallType;
                this.Read = call.Read;
                this.UID = call.UID;
            }
        }


        #region ICallItem 成员

        public string Number
        {
            get
            {
                return Record.Number;
            }
            set
            {
                Record.Number = value;
            }

        }

        public System.DateTime Time
        {
            get
            {
                // The record holds UTC and each read converts it to local time, so callers always
                // see local time while the file keeps UTC.
                return DateTimeUtility.UtcToLocal(Record.Time);
            }
            set
            {
                Record.Time = DateTimeUtility.LocalToUtc(value);
            }

        }

        public System.TimeSpan Duration
        {
            get
            {
                // Stored as a double number of seconds, so fractions survive. For example, 90.5 in
                // the record reads back as 1 minute 30.5 seconds, and a TimeSpan of 2 minutes is
                // written as 120.
                return System.TimeSpan.FromSeconds(Record.Duration);
            }
            set
            {
                Record.Duration = value.TotalSeconds;
            }

        }

        public CallType CallType
        {
            get
            {
                return Record.CallType;
            }
            set
            {
                Record.CallType = value;
            }

        }


        public int ContactId
        {
            get
            {
                return Record.ContactId;
            }
            set
            {
                Record.ContactId = value;
            }

        }

        public string ContactName
        {
            get
            {
                return Record.ContactName;
            }
            set
            {
                Record.ContactName = value;
            }

        }

        public string Location
        {
            get
            {
                return Record.Location;
            }
            set
            {
                Record.Location = value;
            }

        }

        public string ServiceProvider
        {
            get
            {
                return Record.ServiceProvider;
            }
            set
            {
                Record.ServiceProvider = value;
            }

        }

        public ExtCallType ExtCallType
        {
            get
            {
                return Record.ExtCallType;
            }
            set
            {
                Record.ExtCallType = value;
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

        /// <summary>
        /// Assign copies this along with the other fields, but unlike Id it is never set by
        /// CallItemList.
        /// </summary>
        public string UID
        {
            get
            {
                return Record.UID;
            }
            set
            {
                Record.UID = value;
            }

        }

        public bool Read
        {
            get
            {
                return Record.Read;
            }
            set
            {
               Record.Read = value;
            }
        }

        #endregion
    }
}
