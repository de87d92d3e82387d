// Replaces ZALRELIN.Conversion.EPEncodeParams (outside media-conversion library): builds the encode parameters a device asks for.
using System.Drawing;
using ZALRELIN.Device;

namespace ZALRELIN.Conversion
{
    /// <summary>
    /// Encode parameters for one kind of media (the platform does not change them). Pictures and
    /// videos are fitted to the device's screen size; audio has no picture size.
    /// </summary>
    public sealed class EPEncodeParams : IEncodeParams
    {
        private EPEncodeParams(MediaType mediaType, int width, int height)
        {
            MediaType = mediaType;
            VideoWidth = width;
            VideoHeight = height;
        }

        public MediaType MediaType { get; private set; }

        public int VideoWidth { get; private set; }

        public int VideoHeight { get; private set; }

        /// <summary>
        /// Parameters for <paramref name="mediaType"/> on a device with this screen size.
        /// </summary>
        public static IEncodeParams Build(Size screenSize, MediaType mediaType, MobilePlatformID platform)
        {
            bool visual = mediaType == MediaType.Video || mediaType == MediaType.Photo;
            int width = visual && screenSize.Width > 0 ? screenSize.Width : 0;
            int height = visual && screenSize.Height > 0 ? screenSize.Height : 0;
            return new EPEncodeParams(mediaType, width, height);
        }
    }
}
