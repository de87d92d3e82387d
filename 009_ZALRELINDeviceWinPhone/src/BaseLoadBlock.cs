/*
 * Holds the header fields shared by record block parsers and reads them from a byte array. The
 * call-log parsers call ParseBlock first to consume the header, continue reading their own fields
 * from the returned offset, and use TotalRecordLength to tell when the record ends. The header
 * values live in private fields behind protected virtual getters, and only ParseBlock writes them.
 * Data returns default(T) here and is overridden to hand out the parsed record.
 */
using System;

namespace ZALRELIN.Device.WinPhone
{
    internal class BaseLoadBlock<T>
    {
        public BaseLoadBlock(string databaseName)
        {
            this.databaseName = databaseName;
        }

        private short dataBaseID;
        protected virtual short DatabaseID
        {
            get
            {
                return dataBaseID;
            }
        }

        private int totalRecordLength;
        protected virtual int TotalRecordLength
        { 
            get
            {
                return totalRecordLength;
            }
        }

        private byte databaseVersionrecode;
        protected virtual byte DatabaseVersionrecode
        {
            get
            {
                return databaseVersionrecode;
            }
        }

        private short databaseRecordHandle;
        /// <summary>
        /// Specifies a unique value for a database record that is managed on the BlackBerry device.
        /// </summary>
        protected virtual short DatabaseRecordHandle
        {
            get
            {
                return databaseRecordHandle;
            }
        }

        private int databaseRecordUniqueID;
        /// <summary>
        /// Specifies a unique value for a database record that is managed on a device or desktop computer.
        /// </summary>
        protected virtual int DatabaseRecordUniqueID
        { 
            get
            {
                return databaseRecordUniqueID;
            }
        }

        

        private string databaseName;
        public  string DatabaseName
        {
            get 
            {
                return databaseName;
            }
        }

        public long MaxTimeSpan
        {
            get
            {
                // Milliseconds from 1970-01-01 to 9999-12-12, recomputed on every read;
                // LoadCallLogBlock uses it as an upper bound before adding a timestamp to the 1970
                // base.
                return (long)(new DateTime(9999, 12, 12) - new DateTime(1970, 1, 1)).TotalMilliseconds;
            }
        }

        /// <summary>
        /// Reads the header at start and returns the offset just past it; BitConverter reads in the
        /// host's byte order. With start = 0 and a non-negative ID the result is 2+4+1+2+4 = 13;
        /// with a negative ID it is 19. Reading past the array end throws.
        /// </summary>
        public virtual int ParseBlock(byte[] datas, int start)
        {
            dataBaseID = BitConverter.ToInt16(datas, start);
            start += 2;
            // A negative ID is followed by six bytes that are skipped unread before the length
            // field.
            if (dataBaseID < 0)
            {
                start += 6;
            }
            totalRecordLength = BitConverter.ToInt32(datas, start);
            start += 4;
            databaseVersionrecode = datas[start];
            start++;
            databaseRecordHandle = BitConverter.ToInt16(datas, start);
            start += 2;
            databaseRecordUniqueID = BitConverter.ToInt32(datas, start);
            start += 4;
            return start;
        }

        internal virtual T Data
        {
            get
            {
                return default(T);
            }
        }
    }
}
