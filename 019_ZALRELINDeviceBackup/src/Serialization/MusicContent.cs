/*
 * Root object of the music plist, holding every audio record.
 */
using System.Reflection;

namespace ZALRELIN.Device.Backup.Serialization
{
    internal class MusicContent
    {
        [Obfuscation]
        public AudioRecord[] Musics;
    }
}
