/*
 * Keeps the attachments of one WeChat message. Add builds an attachment bound to that message and
 * appends it. The explicit IAttachmentList and IMobileList members forward to the base list, so
 * callers using those interfaces see the same items.
 */
#region

using ZALRELIN.Device.Backup.Serialization;
using ZALRELIN.Device.Base;

#endregion

namespace ZALRELIN.Device.Backup;

internal class WeChatAttachmentList : BaseAttachmentList<WeChatAttachment, IWeChatAttachment>, IWeChatAttachmentList
{
    private WeChatMsgItem owner;

    #region

    public WeChatAttachmentList(WeChatMsgItem owner)
    {
        this.owner = owner;
    }

    public IAttachment Add(string title, string fileName, string mimeType, MediaType mediaType)
    {
        // The new attachment gets its own GUID-based path whenever a file name is given.
        var item = new WeChatAttachment(owner, title, fileName, mimeType, mediaType);
        Add(item);
        return item;
    }

    #endregion

    #region IWeChatAttachmentList 成员

    public WeChatMsgItem Owner => owner;

    #endregion

    #region IAttachmentList 成员

    IAttachment IAttachmentList.Find(object e)
    {
        return base.Find(e);
    }

    bool IMobileList<IAttachment>.Remove(IAttachment e)
    {
        return base.Remove(e);
    }

    IAttachment IMobileList<IAttachment>.this[int e] => base[e];
    #endregion
}
