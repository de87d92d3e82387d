using System.Reflection;

namespace ZALRELIN.Device
{
    /// <summary>
    /// None is 0 and the rest count up from InBox 1.
    /// </summary>
    public enum SmsSendState
    {
        [Obfuscation]
        None = 0,
        [Obfuscation]
        InBox,
        [Obfuscation]
        Sent,
        [Obfuscation]
        Draft,
        [Obfuscation]
        Pending,
        [Obfuscation]
        Fail,
        [Obfuscation]
        Sending
    }
}
