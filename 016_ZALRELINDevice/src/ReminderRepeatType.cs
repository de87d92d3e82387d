/*
 * How a reminder repeats; Never, the zero value, is the default.
 */
using System.Reflection;

namespace ZALRELIN.Device
{
    public enum ReminderRepeatType
    {
        [Obfuscation]
        Never,
        [Obfuscation]
        Daily,
        [Obfuscation]
        Weekly,
        [Obfuscation]
        Monthly,
        [Obfuscation]
        Yearly
    }
}
