/*
 * Defines the public fields shared by media records: title, media type, size, added and modified
 * times, storage medium and attributes. It extends DataRecord, and XmlIgnore leaves Attributes out
 * of XML serialization.
 */
using System;

namespace ZALRELIN.Device.WinPhone.Serialization
{
    using System.Reflection;
    using System.Xml.Serialization;

    [Obfuscation(Exclude = true, ApplyToMembers = true, StripAfterObfuscation = false)]
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    internal class BaseMediaRecord : DataRecord
    {
        public string Title;

        public MediaType MediaType;

        public long Size;

        public DateTime AddedTime;

        public DateTime ModifiedTime;

        public StoreMedium StoreMedium;

        [XmlIgnore]
        public MediaAttributes Attributes;
    }
}
