using System;

namespace ZALRELIN.Device
{
    /// <summary>
    /// Kinds of space-clean content; the UI's other spellings are aliases. TempFile (= TempFiles,
    /// IOSJunkFiles), the junk row of the scan page, takes in the chat apps' (Wechat), widespread
    /// and app junk, so the row's TempFile | Wechat | App | Widerpread is TempFile itself; App alone
    /// is the apps row. All is what "scan all" asks for, IOSCache is the parent of the three
    /// iTunes/photo cache kinds.
    /// </summary>
    [Flags]
    public enum CleanKind
    {
        UnKnow = 0,

        Wechat = 1 << 1,
        Widerpread = 1 << 2,

        App = 1 << 3,
        Apps = App,
        Application = App,
        InvalidApp = App,

        TempFile = 1 << 0 | Wechat | Widerpread | App,
        JunkFiles = TempFile,
        TempFiles = TempFile,
        IOSJunkFiles = TempFile,

        LargeFile = 1 << 4,
        LargeFiles = LargeFile,

        Photo = 1 << 5,

        All = TempFile | LargeFile | Photo | App,

        /// <summary>
        /// A single file being cleaned (large-file delete).
        /// </summary>
        File = 1 << 6,

        IOSTempFile = 1 << 7,
        Temp = IOSTempFile,

        IOSLogsFile = 1 << 8,
        Log = IOSLogsFile,

        IOSPhotoVideo = 1 << 9,
        PhotoVideo = IOSPhotoVideo,

        IOSMediaCache = 1 << 10,
        Media = IOSMediaCache,

        IOSPhotoSyncCache = 1 << 11,
        PhotoCache = IOSPhotoSyncCache,

        IOSCache = IOSPhotoVideo | IOSMediaCache | IOSPhotoSyncCache,
        Cache = IOSCache,

        UseLess = 1 << 12,
        Garbage = UseLess,

        SystemRubbish = 1 << 13,
    }
}
