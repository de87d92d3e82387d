/*
 * Reminder priorities: High is 1, Medium 5 and Low 9, so lower numbers rank higher.
 */
using System.Reflection;

namespace ZALRELIN.Device
{
    public enum ReminderPriorityLevel
    {
        [Obfuscation]
        None = 0,
        [Obfuscation]
        High = 1,
        [Obfuscation]
        Medium = 5,
        [Obfuscation]
        Low = 9
    }
}
