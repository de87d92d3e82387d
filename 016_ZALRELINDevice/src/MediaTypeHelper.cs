using System;
using ZALRELIN.Common;

namespace ZALRELIN.Device
{
    /// <summary>
    /// Media kind of a file from its content type, extension or name.
    /// </summary>
    public static class MediaTypeHelper
    {
        public static MediaType MediaTypeByMimeType(string mimeType)
        {
            if (string.IsNullOrEmpty(mimeType))
                return MediaType.Unknown;
            if (mimeType.StartsWith("image/", StringComparison.OrdinalIgnoreCase))
                return MediaType.Photo;
            if (mimeType.StartsWith("audio/", StringComparison.OrdinalIgnoreCase))
                return MediaType.Audio;
            if (mimeType.StartsWith("video/", StringComparison.OrdinalIgnoreCase))
                return MediaType.Video;
            if (mimeType.StartsWith("text/", StringComparison.OrdinalIgnoreCase))
                return MediaType.Text;
            return MediaType.File;
        }

        public static MediaType MediaTypeByExtension(string extension)
        {
            return MediaTypeByMimeType(MimeTypes.MimeTypeByExtension(extension));
        }

        public static MediaType MediaTypeByFileName(string fileName)
        {
            return MediaTypeByExtension(System.IO.UnixPath.GetExtensionWithoutDot(fileName));
        }
    }
}
