/*
 * Photo orientations; Up, Left, Down and Right take 0, 90, 180 and 270, while Unknown is -1,
 * outside that set.
 */
using System.Reflection;

namespace ZALRELIN.Device
{
    [Obfuscation]
    public enum PhotoOrientation
    {
        [Obfuscation]
        Unknown = -1,
        [Obfuscation]
        Up = 0,
        [Obfuscation]
        Left = 90,
        [Obfuscation]
        Right = 270,
        [Obfuscation]
        Down = 180
    }
}
