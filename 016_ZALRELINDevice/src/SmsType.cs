using System.Reflection;

namespace ZALRELIN.Device
{
    /// <summary>
    /// Unknown is -1, so the default value 0 means SMS.
    /// </summary>
    public enum SmsType
    {
        [Obfuscation]
        SMS = 0,
        [Obfuscation]
        MMS = 1,
        [Obfuscation]
        iMessage = 2,
        [Obfuscation]
        Unknown = -1,
        // Spellings the parts use for the same types.
        Local = SMS,
        SMS_Type_IMAGE = MMS
    }
}
