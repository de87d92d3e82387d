/*
 * Extends the media record with file details held in public fields: file name, extension, path,
 * MIME type and a thumbnail byte array.
 */
using System;
using ZALRELIN.Device.WinPhone.Serialization;

namespace ZALRELIN.Device.WinPhone.Serialization
{
    using System.Reflection;

    [Obfuscation(Exclude = true, ApplyToMembers = true, StripAfterObfuscation = false)]
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    internal class FileMediaRecord : BaseMediaRecord
    {
        public String FileName;

        public String Extension;

        public String Path;

        public String MimeType;

        public byte[] Thumbnail;
    }
}
