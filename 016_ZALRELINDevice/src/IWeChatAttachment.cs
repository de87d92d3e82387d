/*
 * A message attachment that is also file media with a thumbnail and an editable preview path.
 */
namespace ZALRELIN.Device
{
    public interface IWeChatAttachment : IAttachment, IFileMedia, IBaseMedia, IRenamableTitledObject, ITitledObject, ITimeObject, IMobileItemSync, IThumbnailMedia, IDataItem, IRecoveryDataItem, IObjectIdKeyDataItem
    {
        string PreviewPath { get; set; }
    }
}
