/*
 * A renamable, timed playlist folder keyed by object id, with a type, a parent id, a play order,
 * raw smart-playlist data and its item list.
 */
using System;

namespace ZALRELIN.Device
{
    public interface IPlaylist : IBaseFolder, IRenamableTitledObject, ITitledObject, ITimeObject, IObjectIdKeyDataItem, IDataItem, IRecoveryDataItem, IMobileItemSync
    {
        PlaylistType Type { get; }
        Object ParentId { get; }
        Int32 PlayOrder { get; }
        Byte[] SmartCriteria { get; }
        Byte[] SmartInfo { get; }
        [Obsolete("Use Type instead.")]
        Boolean IsSmart { get; }

        IPlaylistItems Items { get; }
    }
}
