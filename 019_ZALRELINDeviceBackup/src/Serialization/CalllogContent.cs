/*
 * Root object of the call log plist, holding every call record.
 */
using System.Reflection;

namespace ZALRELIN.Device.Backup.Serialization
{
    internal class CalllogContent
    {
        [Obfuscation]
        public CalllogRecord[] Calllog;
    }
}
