using System;

namespace ZALRELIN.Device
{
    /// <summary>
    /// Kinds of space-clean content, one flag each; the UI's other spellings are aliases.
    /// TempFiles (= IOSJunkFiles) is the junk row of the scan page, All is what "scan all" asks for,
    /// IOSCache is the parent of the three iTunes/photo cache kinds.
    /// </summary>
    [Flags]
    public enum CleanKind
    {
        UnKnow = 0,

        TempFile = 1 << 0,
        JunkFiles = TempFile,

        Wechat = 1 << 1,
        Widerpread = 1 << 2,

        App = 1 << 3,
        Apps = App,
        Application = App,
        InvalidApp = App,

        TempFiles = TempFile | Wechat | App | Widerpread,
        IOSJunkFiles = TempFiles,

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
