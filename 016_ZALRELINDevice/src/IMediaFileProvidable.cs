/*
 * Describes a file-backed media item that also hands out a file provider, optionally buffered.
 */
namespace ZALRELIN.Device
{
    public interface IMediaFileProvidable : IFileMedia, IBaseMedia, IRenamableTitledObject, ITitledObject, ITimeObject, IDataItem, IRecoveryDataItem, IMobileItemSync, IThumbnailMedia
    {
        IFileProvider GetFileProvider(bool buffered = false);
    }
}
