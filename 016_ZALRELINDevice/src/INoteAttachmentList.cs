/*
 * A collection of note attachments that adds by file name, finds by int id and removes by index.
 */
using System;
using System.Collections.Generic;

namespace ZALRELIN.Device
{
    public interface INoteAttachmentList : ICollection<INoteAttachment>, IDataItemList
    {
        INoteAttachment Add(String fileName);
        void RemoveAt(Int32 index);
        INoteAttachment Find(Int32 id);
        INoteAttachment this[int index] { get; }
    }
}
