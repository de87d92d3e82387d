/*
 * Describes the serializable shape of a video list: an array of folders, each holding video
 * records that add a resolution to the playable media fields.
 */
using System.Xml.Serialization;
using System.Drawing;
using System.Reflection;

namespace ZALRELIN.Device.Backup.Serialization
{
    /// <summary>
    /// Video list
    /// </summary>
    internal class VideoContent
    {
        [Obfuscation]
        public VideoFolderRecord[] Folders;
    }
    internal class VideoFolderRecord : MediaFolderRecord
    {
        [Obfuscation]
        public VideoRecord[] Items;
    }
    internal class VideoRecord : PlayableMediaRecord
    {
        [Obfuscation]
        public Size Resolution;
    }
}
