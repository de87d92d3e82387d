/*
 * A note attachment: an int-keyed file media item that records a parent id.
 */
namespace ZALRELIN.Device
{
    public interface INoteAttachment : IFileMedia, IBaseMedia, IRenamableTitledObject, ITitledObject, ITimeObject, IThumbnailMedia, IDataItem, IRecoveryDataItem, IIntIdKeyDataItem, IMobileItemSync
    {
        int ParentId { get; set; }
    }
}
