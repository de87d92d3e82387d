/*
 * Record type for audio entries, with the same fields as PlayableMediaRecord.
 */
namespace ZALRELIN.Device.Backup.Serialization
{
    internal class AudioRecord : PlayableMediaRecord
    {
    }
}
