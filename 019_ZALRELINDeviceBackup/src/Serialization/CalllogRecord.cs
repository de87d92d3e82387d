/*
 * Serialized fields of one call log entry on top of DataRecord. It carries an int Id as well as a
 * separate UID string, and stores the contact's id and name next to the number.
 */
using System;
using System.Reflection;

namespace ZALRELIN.Device.Backup.Serialization
{
    internal class CalllogRecord : DataRecord
    {
        [Obfuscation]
        public int Id;
        [Obfuscation]
        public string UID;
        [Obfuscation]
        public string Number;
        [Obfuscation]
        public DateTime Time;
        [Obfuscation]
        public double Duration;
        [Obfuscation]
        public CallType CallType;
        [Obfuscation]
        public ExtCallType ExtCallType;
        [Obfuscation]
        public int ContactId;
        [Obfuscation]
        public string ContactName;
        [Obfuscation]
        public string Location;
        [Obfuscation]
        public string ServiceProvider;
        [Obfuscation]
        public bool Read;
    }
}
