/*
 * A WhatsApp media attachment; its MsgId is an int, the same type as IWhatsappMsgItem's int key.
 */
namespace ZALRELIN.Device
{
    public interface IWhatsappAttachment : IAttachment, IFileMedia, IBaseMedia, IRenamableTitledObject, ITitledObject, ITimeObject, IMobileItemSync, IThumbnailMedia, IDataItem, IRecoveryDataItem, IObjectIdKeyDataItem
    {
        int MsgId { get; }
        string PreviewPath { get; }
    }
}
