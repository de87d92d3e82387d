/*
 * Root object of the bookmark plist, holding every bookmark record.
 */
using System.Reflection;

namespace ZALRELIN.Device.Backup.Serialization
{
    internal class BookmarkContent
    {
        [Obfuscation]
        public BookmarkRecord[] Bookmarks;
    }
}
