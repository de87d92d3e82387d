/*
 * Where data is stored; Unknown is 0, the default, and Memory to Root run from 1 to 6.
 */
using System.Reflection;
namespace ZALRELIN.Device
{
    public enum StoreMedium
    {
        [Obfuscation]
        Unknown = 0,
        [Obfuscation]
        Memory = 1,
        [Obfuscation]
        SDCard = 2,
        [Obfuscation]
        BuiltinCard = 3,
        [Obfuscation]
        Local = 4,
        [Obfuscation]
        Cloud = 5,
        [Obfuscation]
        Root = 6
    }
}
