/*
 * Flags on a media item; CanAll is 391, which is CanRemove, CanRename, CanModify, CanAdd and
 * CanDelete (1+2+4+128+256) with none of the state flags.
 */
namespace ZALRELIN.Device
{
    [System.Flags]
    public enum MediaAttributes
    {
        None = 0,
        CanRemove = 1,
        CanRename = 2,
        CanModify = 4,
        CanAdd = 128,
        CanDelete = 256,
        CanAll = 391,
        System = 512,
        NeedDaemonAdd = 1024,
        NewAdded = 8,
        IsUploading = 16,
        IsDeleteting = 32,
        IsMovingPlace = 64,
        CanParallelRead = 2048,
    }
}
