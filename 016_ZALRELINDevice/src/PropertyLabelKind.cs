/*
 * Label kinds; None to All take 0 to 3, and Custom aliases User.
 */
using System.Reflection;

namespace ZALRELIN.Device
{
    public enum PropertyLabelKind
    {
        [Obfuscation]
        None,
        [Obfuscation]
        Preset,
        [Obfuscation]
        User,
        [Obfuscation]
        All,
        Custom = User
    }
}
