using System.Reflection;

namespace ZALRELIN.Device.Backup.Serialization
{
    /// <summary>
    /// One saved voice memo.
    /// </summary>
    class RecordingMediaRecord : PlayableMediaRecord
    {
    }

    /// <summary>
    /// Root object holding every saved voice memo.
    /// </summary>
    class RecordingContent
    {
        [Obfuscation]
        public RecordingMediaRecord[] Recordings;
    }
}
