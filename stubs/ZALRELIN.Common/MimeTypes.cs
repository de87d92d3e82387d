// Replacement for the outside ZALRELIN.Common.MimeTypes: content type of a file extension.
using System;
using System.Collections.Generic;

namespace ZALRELIN.Common
{
    public static class MimeTypes
    {
        public const string Default = "application/octet-stream";

        private static readonly Dictionary<string, string> byExtension = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "jpg", "image/jpeg" }, { "jpeg", "image/jpeg" }, { "png", "image/png" }, { "gif", "image/gif" },
            { "bmp", "image/bmp" }, { "heic", "image/heic" }, { "tif", "image/tiff" }, { "tiff", "image/tiff" },
            { "mp3", "audio/mpeg" }, { "m4a", "audio/mp4" }, { "aac", "audio/aac" }, { "amr", "audio/amr" },
            { "wav", "audio/wav" }, { "caf", "audio/x-caf" }, { "ogg", "audio/ogg" }, { "opus", "audio/ogg" },
            { "mp4", "video/mp4" }, { "m4v", "video/x-m4v" }, { "mov", "video/quicktime" }, { "3gp", "video/3gpp" },
            { "avi", "video/x-msvideo" }, { "txt", "text/plain" }, { "vcf", "text/vcard" }, { "html", "text/html" },
            { "pdf", "application/pdf" }, { "zip", "application/zip" }, { "apk", "application/vnd.android.package-archive" },
        };

        public static string MimeTypeByExtension(string extension)
        {
            string mimeType;
            if (extension != null && byExtension.TryGetValue(extension.TrimStart('.'), out mimeType))
                return mimeType;
            return Default;
        }
    }
}
