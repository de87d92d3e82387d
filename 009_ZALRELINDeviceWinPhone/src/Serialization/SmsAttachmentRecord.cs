/*
 * Adds a long Id and a Type string to the fields inherited from the file media record.
 */
using System;
using ZALRELIN.Device.WinPhone.Serialization;

namespace ZALRELIN.Device.WinPhone.Serialization
{
    using System.Reflection;
    [Obfuscation(Exclude = true, ApplyToMembers = true, StripAfterObfuscation = false)]
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    internal class SmsAttachmentRecord : FileMediaRecord
    {
        public long Id;
        public string Type;
    }
}
