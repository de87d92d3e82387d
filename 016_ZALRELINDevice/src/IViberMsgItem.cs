/*
 * A message item with an int id and an attachment id.
 */
namespace ZALRELIN.Device
{
    public interface IViberMsgItem : IMsgItem, IDataItem, IRecoveryDataItem, IIntIdKeyDataItem, IMobileItemSync
    {
        int AttachmentId { get; }
    }
}
