/*
 * Flags for what a media store can do; each ability takes one bit, and the aliases at the end
 * reuse those bits.
 */
namespace ZALRELIN.Device
{
    [System.Flags]
    public enum MediaCapacitability
    {
        Location = 1,
        Stream = 2,
        RandomAccess = 4,
        DenyNotSupported = 8,
        FavoriteFolder = 16,
        CameraReadOnly = 32,
        CanSetThumbnail = 64,
        List = 128,
        Append = 256,
        Modify = 512,
        Save = 1024,
        Replace = 2048,
        Delete = 4096,
        Category = 8192,
        Convert = 16384,
        Sync = 32768,
        Move = 65536,
        UpdateFavorite = 131072,
        ModifyTime = 262144,
        Thumbnail = 524288,
        Folder = 1048576,
        /// <summary>
        /// All is 2097151, which is 2^21 - 1: the twenty-one flags from Location (1) to Folder
        /// (1048576) together.
        /// </summary>
        All = 2097151,

        // Spellings the parts use for the same abilities.
        Edit = Modify, Write = Save, Thumbnailable = Thumbnail, FileList = List,
    }
}
