using System.Reflection;

namespace ZALRELIN.Device
{
    /// <summary>
    /// Plain enum with implicit values in order, so inserting a member shifts every later value.
    /// </summary>
    public enum MediaFolderCategory
    {
        [Obfuscation]
        None,
        [Obfuscation]
        Library,
        [Obfuscation]
        Camera,
        [Obfuscation]
        Download,
        [Obfuscation]
        Virtual,
        [Obfuscation]
        MyStream,
        [Obfuscation]
        SharedStream,
        [Obfuscation]
        CloudCamera,
        [Obfuscation]
        RecentlyDeleted,
        [Obfuscation]
        Hidden,
        [Obfuscation]
        Memories,
        [Obfuscation]
        Local,
        [Obfuscation]
        iCloud,
        /// <summary>A folder the user made (an album), not one the system keeps.</summary>
        Custom,
        // Other spellings: Photo is the camera folder.
        Undefine = None, Generic = Custom, Photo = Camera
    }
}
