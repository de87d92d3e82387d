/*
 * One playlist entry: it references media by MediaId, carries an order and a checked flag, and
 * exposes the media object.
 */
using System;

namespace ZALRELIN.Device
{
    public interface IPlaylistItem : IObjectIdKeyDataItem, IDataItem, IRecoveryDataItem, IMobileItemSync
    {
        Object MediaId { get; }
        Int32 Order { get; set; }
        Boolean Checked { get; set; }

        IPlayableMedia Media { get; set; }
    }
}
