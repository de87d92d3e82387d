/*
 * Serialized fields of one bookmark, added to those of ThumbnailMediaRecord. Records sit in one
 * flat array in BookmarkContent, so any grouping rests on the ParentId and Position values.
 */
using System;
using System.Reflection;

namespace ZALRELIN.Device.Backup.Serialization
{
    internal class BookmarkRecord : ThumbnailMediaRecord
    {
        [Obfuscation]
        public int Id;
        [Obfuscation]
        public int ParentId;
        [Obfuscation]
        public string Title;
        [Obfuscation]
        public string Url;
        [Obfuscation]
        public BookmarkType Type;
        [Obfuscation]
        public BookmarkSpecialType SpecialType;
        [Obfuscation]
        public BookmarkKind Kind;
        [Obfuscation]
        public int ChildrenCount;
        [Obfuscation]
        public int Position;
        [Obfuscation]
        public bool Read;
    }
}
