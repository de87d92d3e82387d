/*
 * Playlist flags, one bit each from Folder (1) to Master (128), so a playlist can carry several,
 * such as Smart | Hidden (6).
 */
using System.Reflection;

namespace ZALRELIN.Device
{
    [System.Flags]
    public enum PlaylistType
    {
        [Obfuscation]
        None = 0,
        [Obfuscation]
        Folder = 1,
        [Obfuscation]
        Hidden = 2,
        [Obfuscation]
        Smart = 4,
        [Obfuscation]
        Genius = 8,
        [Obfuscation]
        Shuffled = 16,
        [Obfuscation]
        ShuffleItems = 32,
        [Obfuscation]
        Reversed = 64,
        [Obfuscation]
        Master = 128
    }
}
