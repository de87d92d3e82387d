using System;

namespace ZALRELIN.Device
{
    /// <summary>
    /// Junk files of one kind found by the last scan, and their total size in bytes.
    /// </summary>
    public interface IJunkFileSet
    {
        long TotalSize { get; }
    }

    /// <summary>
    /// The iTunes photo sync, iTunes media and photo/video caches.
    /// </summary>
    public interface IJunkCacheManager : IJunkFileSet
    {
        long iTunesPhotoSize { get; }
        long iTunesMediaSize { get; }
        long PhotoVideoSize { get; }
    }

    /// <summary>
    /// Files not touched since the program last worked on this phone.
    /// </summary>
    public interface IUselessFilesManager : IJunkFileSet
    {
        void SetLastUserTime(DateTime lastUsedTime);
    }

    /// <summary>
    /// The junk kinds of a phone (caches, temp files, logs, useless files).
    /// </summary>
    public interface IJunkFilesManager : ISpaceCleanSync
    {
        IJunkCacheManager CacheManager { get; }
        IJunkFileSet TempFileManager { get; }
        IJunkFileSet LogManager { get; }
        IUselessFilesManager UselessFilesManager { get; }

        /// <summary>
        /// Sum of the kinds above, shrinking as files are cleaned.
        /// </summary>
        long TotalSize { get; }

        /// <summary>
        /// Deletes the scanned files of the given junk kinds.
        /// </summary>
        IAsyncTask Clean(CleanKind kind, SyncCompletedHandler completed, object userState);
    }
}
