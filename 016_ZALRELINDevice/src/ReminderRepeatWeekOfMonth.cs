/*
 * Which week of the month a reminder repeats in: First to Fifth are 1 to 5, Last is -1 and None is
 * 0.
 */
using System.Reflection;

namespace ZALRELIN.Device
{
    public enum ReminderRepeatWeekOfMonth
    {
        [Obfuscation]
        Last = -1,
        [Obfuscation]
        None = 0,
        [Obfuscation]
        First = 1,
        [Obfuscation]
        Second = 2,
        [Obfuscation]
        Third = 3,
        [Obfuscation]
        Fourth = 4,
        [Obfuscation]
        Fifth = 5
    }
}
