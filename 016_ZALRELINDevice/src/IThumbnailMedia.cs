/*
 * Thumbnail access for media: reading writes a thumbnail at a given size into a consumer, and
 * writing takes it from a provider. Both run asynchronously.
 */
using System;
using System.Drawing;

namespace ZALRELIN.Device
{
    public interface IThumbnailMedia
    {
        IAsyncTask GetThumbnail(IFileConsumer storage, Size resolution,
            SyncCompletedHandler completed, Object userState);
        IAsyncTask SetThumbnail(IFileProvider source, SyncCompletedHandler completed, Object userState);
    }
}
