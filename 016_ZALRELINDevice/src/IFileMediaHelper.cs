using System;
using System.Drawing;
using System.IO;

namespace ZALRELIN.Device
{
    /// <summary>
    /// Reads a media's file or thumbnail into a stream the caller owns, and makes thumbnail images.
    /// </summary>
    public static class IFileMediaHelper
    {
        /// <summary>
        /// Copies the media's file into stream through IFileMedia.Get; the stream stays open.
        /// </summary>
        public static IAsyncTask Read(this IFileMedia media, Stream stream, SyncCompletedHandler completed, object userState)
        {
            if (media == null)
                throw new ArgumentNullException("media");
            return media.Get(new StreamFileConsumer(stream), completed, userState);
        }

        /// <summary>
        /// Copies the media's thumbnail at the given resolution (Size.Empty: its own size) into
        /// stream through IThumbnailMedia.GetThumbnail; the stream stays open.
        /// </summary>
        public static IAsyncTask GetThumbnail(this IThumbnailMedia media, Stream stream, Size resolution,
            SyncCompletedHandler completed, object userState)
        {
            if (media == null)
                throw new ArgumentNullException("media");
            return media.GetThumbnail(new StreamFileConsumer(stream), resolution, completed, userState);
        }

        /// <summary>
        /// The media's thumbnail as an image that fits in resolution, keeping its aspect ratio; taken
        /// from the media's whole file when it has no thumbnail. Null when neither gives an image.
        /// </summary>
        public static Image GetThumbnailImage(this IThumbnailMedia media, Size resolution)
        {
            if (media == null)
                return null;
            using (MemoryStream stream = new MemoryStream())
            {
                bool read = GetThumbnail(media, stream, resolution, null, null).WaitDone() && stream.Length > 0;
                IFileMedia file = media as IFileMedia;
                if (!read && file != null)
                {
                    stream.SetLength(0);
                    read = Read(file, stream, null, null).WaitDone() && stream.Length > 0;
                }
                if (!read)
                    return null;

                stream.Position = 0;
                Image source;
                try
                {
                    source = Image.FromStream(stream);
                }
                catch (ArgumentException)
                {
                    return null;
                }
                using (source)
                {
                    return FitImage(source, resolution);
                }
            }
        }

        /// <summary>
        /// A copy of image scaled down to fit in size (never up); an empty size keeps the image size.
        /// </summary>
        internal static Image FitImage(Image image, Size size)
        {
            int width = image.Width;
            int height = image.Height;
            if (size.Width > 0 && size.Height > 0 && (width > size.Width || height > size.Height))
            {
                double scale = Math.Min((double)size.Width / width, (double)size.Height / height);
                width = Math.Max(1, (int)(width * scale));
                height = Math.Max(1, (int)(height * scale));
            }
            Bitmap result = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, 0, 0, width, height);
            }
            return result;
        }
    }

    /// <summary>
    /// Thumbnails of a local media file.
    /// </summary>
    public class FileMediaHelper
    {
        private readonly string path;

        public FileMediaHelper(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// The file's picture scaled to fit in resolution; null when the file is missing or holds
        /// no picture.
        /// </summary>
        public Image GetThumbnailImage(Size resolution)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return null;
            try
            {
                using (Image source = Image.FromFile(path))
                {
                    return IFileMediaHelper.FitImage(source, resolution);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
