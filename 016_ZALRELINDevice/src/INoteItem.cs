/*
 * A note with editable content, summary and author, a read-only encryption flag, the id of its
 * folder and its attachment list.
 */
using System;

namespace ZALRELIN.Device
{
    public interface INoteItem : IRenamableTitledObject, ITitledObject, ITimeObject, IDataItem, IRecoveryDataItem, IIntIdKeyDataItem, IMobileItemSync
    {
        String Content { get; set; }
        String Summary { get; set; }
        String Author { get; set; }
        Boolean Encryption { get; }
        Int32 FolderId { get; }

        INoteAttachmentList Attachments { get; }
    }
}
