/*
 * Parses one SMS record from a backup byte buffer into an InnerSMSRecord. After the base header it
 * reads a millisecond timestamp and two flag bytes at fixed offsets from the record start to set
 * the time and send state. It then walks tagged fields, each a 2-byte length, a 1-byte tag and a
 * value. Tag 0x02 values are joined into a comma-separated Number, tag 0x11 sets SessionId, and
 * tag 0x04 sets Content. InnerSMSRecord creates its MsgItemRecord on first use, marked local and
 * read.
 */
using System;
using System.Text;
using System.Diagnostics;
using ZALRELIN.Device.WinPhone.Serialization;
using ZALRELIN.Device.Backup.Serialization;
using ZALRELIN;
using ZALRELIN.Device;

namespace ZALRELIN.Device.WinPhone
{
    /// <summary>
    /// One instance keeps a single record across calls, so Number and wide Content are appended to
    /// on each parse.
    /// </summary>
    class SMSLoadBlock<T> : BaseLoadBlock<T> where T : class
    {
        InnerSMSRecord record;
        public SMSLoadBlock(string dbName)
            : base(dbName)
        {
            this.record = new InnerSMSRecord();
        }

        public override int ParseBlock(byte[] datas, int start)
        {
            try
            {
                start = base.ParseBlock(datas, start);
                // Gives up before reading fixed offsets when the record length is not positive or
                // fewer than 16 bytes remain.
                if (TotalRecordLength <= 0 || start + 16 > datas.Length)
                    return start;

                int index = 7;
                int contentsgLen = 0;
                int datasIndex = start;
                // Milliseconds from 1970-01-01 are used only when they lie between 1 and
                // MaxTimeSpan; otherwise the time stays at 1970-01-01. The DateTime has
                // Unspecified kind, which ToLocalTime treats as UTC.
                long tmp = BitConverter.ToInt64(datas, datasIndex + 16);
                DateTime time = new DateTime(1970, 1, 1, 0, 0, 0);
                if (MaxTimeSpan >= tmp && tmp > 0)
                    time = time.AddMilliseconds(tmp);
                record.Record.Time = time.ToLocalTime();
                short contentLen = 0;
                // The byte at offset 4 picks the send state. For 0x60, 0x70 and 0x78 the byte at
                // offset 11 decides (0x01 Sent, 0x7F SendFailure), and any other value leaves the
                // state as it was.
                switch (datas[datasIndex + 4])
                {
                    case 0x00:
                    case 0x10:
                    case 0x18:
                    case 0x20:
                    case 0x30:
                    case 0x38:
                    case 0xE0:
                    case 0xF8:
                        record.Record.SendState = SmsSendState.Sent;
                        break;
                    case 0x60:
                    case 0x70:
                    case 0x78:
                        if (datas[datasIndex + 11] == 0x01)
                            record.Record.SendState = SmsSendState.Sent;
                        else if (datas[datasIndex + 11] == 0x7F)
                            record.Record.SendState = SmsSendState.SendFailure;
                        break;
                    default:
                        record.Record.SendState = SmsSendState.Sent;
                        break;
                }
                // When the byte at offset 3 is 0x01, every branch sets Received, overriding the
                // state chosen above.
                if (datas[datasIndex + 3] == 0x01)
                {
                    switch (datas[datasIndex + 4])
                    {
                        case 0x00:
                        case 0x01:
                        case 0x10:
                        case 0x11:
                        case 0x18:
                        case 0x19:
                        case 0x21:
                        case 0x39:
                            {
                                this.record.Record.SendState = SmsSendState.Received;
                            }
                            break;
                        default:
                            this.record.Record.SendState = SmsSendState.Received;
                            break;
                    }
                }

                // index starts at 7 and grows by 3 plus each value length; the loop ends when it
                // reaches TotalRecordLength or a value would run past the buffer.
                while (index > 0)
                {
                    contentsgLen++;
                    contentLen = BitConverter.ToInt16(datas, start);
                    start += 2;

                    byte tag = datas[start];
                    start += 1;
                    // A value that would overrun the buffer stops the loop before any bytes are
                    // copied, so truncated data yields a partial record instead of an exception.
                    if (start + contentLen > datas.Length)
                        break;
                    if (contentLen > 0)
                    {
                        // receiver
                        if (tag == 0x02)
                        {
                            byte[] value = new byte[contentLen];
                            Array.Copy(datas, start, value, 0, contentLen);
                            string address = System.Text.Encoding.UTF8.GetString(value);
                            address = address.Trim(new char[] { '\0' });
                            // Keeps only the text after the last interior NUL, then appends it
                            // with a trailing comma. Receivers "123" and "456" give "123,456,"
                            // before the final trim.
                            int charIndex = address.LastIndexOf('\0');
                            if (charIndex > 0 && charIndex + 1 < address.Length)
                                address = address.Substring(charIndex + 1);
                            this.record.Record.Number += address.Trim() + ",";
                        }

                        // conversation id
                        if (tag == 0x011)
                        {
                            record.SessionId = BitConverter.ToInt64(datas, start);
                        }

                        // content
                        bool wideLen = datas[datasIndex + 32] == 0x02;
                        if (tag == 0x04)
                        {
                            byte[] value = new byte[contentLen];
                            Array.Copy(datas, start, value, 0, contentLen);
                            if (wideLen)
                            {
                                for (int i = 0; i < contentLen; i++)
                                {
                                    long r = value[i++] * 256 + value[i];
                                    this.record.Record.Content += (char)r;
                                }
                            }
                            else
                                this.record.Record.Content = Encoding.UTF8.GetString(value);
                            this.record.Record.Content = this.record.Record.Content.Trim(new char[] { '\0' });
                        }

                        start += contentLen;
                        index += 3 + contentLen;
                        // A field that reaches or passes the record end sets index to 0, which
                        // makes the check below end the loop.
                        if (index < TotalRecordLength)
                            continue;
                        index = 0;
                    }
                    else
                        index += 3;

                    if (index <= 0 || index >= TotalRecordLength) break;
                }

                // Removes the trailing commas left by the receiver loop.
                this.record.Record.Number = this.record.Record.Number.TrimEnd(new char[] { ',' });
                return start;
            }
            catch (Exception e)
            {
                Trace.WriteLine(string.Format("wp Parse BBB SMS error:{0}", e.Message));
                return start;
            }
        }

        internal override T Data
        {
            get { return record as T; }
        }
    }

    class InnerSMSRecord
    {
        MsgItemRecord msgItemRecord;
        public InnerSMSRecord()
        {
        }

        /// <summary>
        /// Created on first read with SmsType.Local and Read set, so every parsed message starts
        /// out marked read.
        /// </summary>
        public MsgItemRecord Record
        {
            get
            {
                if (msgItemRecord == null)
                {
                    msgItemRecord = new MsgItemRecord();
                    msgItemRecord.SmsType = SmsType.Local;
                    msgItemRecord.Read = true;
                }
                return msgItemRecord;
            }
        }

        public long SessionId { get; set; }
    }
}
