/*
 * Storage infos for internal memory and two cards, readable through read sync, with an event for
 * mount changes.
 */
using System;

namespace ZALRELIN.Device
{
    public interface IStorageSpaceInfos : IMobileReadSync
    {
        IStorageSpaceInfo Memory { get; }
        IStorageSpaceInfo Card { get; }
        IStorageSpaceInfo ExternalCard { get; }
        event EventHandler MountedChanged;
    }
}
