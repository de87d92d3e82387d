/*
 * Parses call-log records out of a raw byte block. Each parser reads the shared header through the
 * base ParseBlock, then walks fields laid out as a 2-byte length, a 1-byte tag and the payload,
 * and builds a CalllogRecord through InnerCallLog. LoadCallLogBlock and LoadCallHistoryBlock
 * differ mainly in which tag carries which value and how text is decoded. Both stop once the
 * summed field sizes reach TotalRecordLength or a field is malformed, return the offset reached so
 * the caller can move to the next block, and expose the result through Data.
 */
using System;
using System.Text;
using System.Diagnostics;
using ZALRELIN.Device.WinPhone.Serialization;
using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.WinPhone
{
    /// <summary>
    /// Use T notes the return type of Parse
    /// </summary>
    /// <typeparam name="T"></typeparam>
    internal class LoadCallLogBlock<T> : BaseLoadBlock<T> where T:class
    {
        public LoadCallLogBlock(string dbName)
            : base(dbName)
        {
        }

        private InnerCallLog callLog;

        /// <summary>
        /// Returns the offset past the last field read; the record is built from whatever fields
        /// were seen before the loop ended.
        /// </summary>
        public override int ParseBlock(byte[] datas, int start)
        {
            try
            {
                start = base.ParseBlock(datas, start);
                short len = 0;
                // flag starts at 7 and grows by 3 + len per field, so it only increases and the
                // loop ends through one of the breaks. Example: TotalRecordLength 25 with fields
                // of length 4 and 8 gives 7, 14, then 25, stopping after the second field.
                int flag = 7;
                string number = "";
                string content = "";
                int duration = 0;
                CallType status = CallType.Unknown;
                // Timestamps are added to this 1970-01-01 base; if no usable time field is read
                // the record keeps this value.
                DateTime time = new DateTime(1970, 1, 1, 0, 0, 0);
                while (flag > 0)
                {
                    len = BitConverter.ToInt16(datas, start);  
                    start += 2;
                    byte fieldTag = datas[start];
                    start++;
                    // Stops on a non-positive length or a payload that would run past the array;
                    // start has already moved past the 3-byte field header, so the returned offset
                    // includes it.
                    if (start + len > datas.Length || len <=0 )
                    {
                        break;
                    }
                    switch (fieldTag)
                    { 

                        case 0x02:/* length 1 */
                            // The status byte is mapped only when the block's database name equals
                            // this literal; otherwise, or for byte values other than 0 to 3,
                            // status stays Unknown.
                            if (DatabaseName == "Phone Call Logs")
                            {
                                switch(datas[start])
                                {
                                    case 0:
                                        status = CallType.Missed;
                                        break;
                                    case 1:
                                        status = CallType.Incoming;
                                        break;
                                    case 2:
                                        status = CallType.Incoming;
                                        break;
                                    case 3:
                                        status = CallType.Outgoing;
                                        break;
                                }
                            }
                            break;
                        case 0x03:/* length 4 */
                            duration = BitConverter.ToInt32(datas, start); // [0x03,length ,durantion data  ,12,length,character];
                            break;
                        case 0x04:/* length 8 */

                            // The 8-byte value is taken as milliseconds since 1970; a value not
                            // below MaxTimeSpan leaves time at the base.
                            long timeSpan = (long)BitConverter.ToInt64(datas, start);
                            if (MaxTimeSpan > timeSpan)
                            {
                                // ToLocalTime treats the Unspecified-kind result as UTC and
                                // converts it to the local zone.
                                time = time.AddMilliseconds((double)timeSpan).ToLocalTime();
                            }
                            break;
                        case 0x0c:
                            number = Encoding.UTF8.GetString(datas, start, len);
                            break;
                        // Tags 159 and 0x1F both carry the name text, decoded as UTF-8; a later
                        // occurrence replaces an earlier one.
                        case 159: 
                        case 0x1F:
                            content = Encoding.UTF8.GetString(datas, start, len); // [0x1f, length of data, name data, 9, length, time data, 12, length, character]
                            break;
                    }
                    start += len;
                    flag = flag + 3 + len;
                    if (flag >= TotalRecordLength)
                    {
                        break;
                    }
                }//end while

                // Built even when no field matched, in which case it holds empty strings, zero
                // duration, Unknown status and the 1970 base time; NUL characters at either end
                // are trimmed from the name here and from the number inside InnerCallLog.
                callLog = new InnerCallLog(status, number, duration, time, content.Trim('\0'));

                return start;
            }
            catch(Exception ex)
            {
                Trace.WriteLine("wp Parse BBB CallLog error:" + ex.Message);
                return start;
            }
        }


        /// <summary>
        /// Casts the wrapped CalllogRecord with as, so the result is null when T is not compatible
        /// with that type.
        /// </summary>
        internal override T Data
        {
            get
            {
                return callLog.Record as T;
            }
        }
    }


    /// <summary>
    /// Reads the same field layout as LoadCallLogBlock with its own tag map: 0x04 status, 0x02
    /// duration, 0x03 time, 5 number, and 138 or 0x0a name.
    /// </summary>
    internal class LoadCallHistoryBlock<T> : BaseLoadBlock<T> where T : class
    {
        public LoadCallHistoryBlock(string databaseName)
            : base(databaseName)
        {
        }

        private InnerCallLog callLog;

        public override int ParseBlock(byte[] datas, int start)
        {
            try
            {
                start = base.ParseBlock(datas, start);
                short len = 0;
                // Same stopping rule as in LoadCallLogBlock: flag starts at 7, grows by 3 + len,
                // and the loop stops once it reaches TotalRecordLength.
                int flag = 7;
                int ii = 0;
                string number = "";
                string phoneName = "";
                int duration = 0;
                CallType status = CallType.Unknown;
                DateTime time = new DateTime(1970, 1, 1, 0, 0, 0);
                while (flag > 0)
                {
                    ii++;
                    len = BitConverter.ToInt16(datas, start);
                    start += 2;
                    byte fieldTag = datas[start];
                    start++;
                    if (start + len > datas.Length || len <= 0)
                    {
                        break;
                    }
                    switch (fieldTag)
                    {

                        case 0x04:/* length 1 */

                            // Byte values other than 0, 1 and 2 leave status Unknown.
                            switch (datas[start])
                            {
                                case 0x00:
                                    status = CallType.Missed; //0=missed,1=received,2=dialed.                          
                                    break;
                                case 0x01:
                                    status = CallType.Incoming;
                                    break;
                                case 0x02:
                                    status = CallType.Outgoing;
                                    break;
                            }

                            break;
                        case 0x02:/* length 4 */                           

                            duration = BitConverter.ToInt32(datas, start);
                            break;
                        case 0x03:/* length 8 */
                            long timeSpan = (long)BitConverter.ToInt64(datas, start);
                            // There is no MaxTimeSpan bound here; a value outside DateTime's range
                            // makes AddMilliseconds throw, and the catch below reports it.
                            time = time.AddMilliseconds((double)timeSpan).ToLocalTime();
                            break;
                        case 5:
                            number = Encoding.UTF8.GetString(datas, start, len);
                            break;
                        case 138:
                            phoneName = Encoding.UTF8.GetString(datas, start, len);
                            break;
                        case 0x0a:
                            // Tag 0x0a maps each byte to the char with the same code (0x41 0x42
                            // give "AB") and appends to any name already read from tag 138 instead
                            // of replacing it.
                            for (int i = 0; i < len; i++)
                            {
                                phoneName += (char)datas[start + i];
                            }
                            break;
                        // Tags 6 to 9 are recognised, but their payloads are skipped by length.
                        case 6:
                            break;
                        case 7:
                            break;
                        case 8:
                            break;
                        case 9:
                            break;
                    }
                    start += len;
                    flag = flag + 3 + len;
                    if (flag >= TotalRecordLength)
                    {
                        ii = 0;
                        break;
                    }
                }//end while

                // The name is trimmed of NUL characters at both ends; the number is trimmed inside
                // InnerCallLog.
                callLog = new InnerCallLog(status, number, duration, time, phoneName.Trim('\0'));

                return start;
            }
            catch (Exception e)
            {
                Trace.WriteLine("wp Parse BBB Contact error:" + e.Message);
                return start;
            }
        }


        internal override T Data
        {
            get
            {
                return callLog.Record as T;
            }
        }
    }



    /// <summary>
    /// Copies the parsed values into a separate CalllogRecord held in record; callers read that
    /// object through Record, not the InnerCallLog itself.
    /// </summary>
    internal class InnerCallLog : CalllogRecord
    {
        private CalllogRecord record;
        public InnerCallLog(CallType status, string number, int duration, DateTime date, string name)
        {
            record = new CalllogRecord();
            record.Time = date;
            record.Number = number.Trim('\0');
            record.ContactName = name;
            record.Duration = duration;
            record.CallType = status;
        }

        public CalllogRecord Record
        { get { return record; } }
    }
}
