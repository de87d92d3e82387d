using System.Reflection;

namespace ZALRELIN.Device
{
    /// <summary>
    /// Folder kinds; Normal, Smart and Preset take 0 to 2, and Auto is set to 4.
    /// </summary>
    public enum MediaFolderKind
    {
        [Obfuscation]
        Normal,
        [Obfuscation]
        Smart,
        [Obfuscation]
        Preset,
        [Obfuscation]
        Auto = 4
    }
}
