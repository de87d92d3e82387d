namespace ZALRELIN.Device
{
    /// <summary>
    /// The ways a resource is synchronized with the device.
    /// </summary>
    public interface IMobileSync
    {
        MobileSyncMethods SupportSyncMethods { get; }
    }

    /// <summary>
    /// A resource read from the device as a whole; SyncVersion grows with every change.
    /// </summary>
    public interface IMobileReadSync
    {
        SyncState SyncState { get; }
        int SyncVersion { get; }
        MobileSyncSupports SyncSupports { get; }
        IAsyncTask Load(SyncCompletedHandler completed, object userState);
    }

    /// <summary>
    /// A resource written to the device as a whole.
    /// </summary>
    public interface IMobileWriteSync
    {
        IAsyncTask Save(SyncCompletedHandler completed, object userState);
    }

    /// <summary>
    /// An item written to the device on its own.
    /// </summary>
    public interface IMobileItemSync
    {
        IAsyncTask Save(SyncItemCompletedHandler completed, object userState);
    }

    /// <summary>
    /// A list of items synchronized with the device (its lists save with an item handler).
    /// </summary>
    public interface IMobileListSync : IMobileSync
    {
    }

    /// <summary>
    /// A device resource (contacts, notes, media ...) that can be cleared and readied for saving.
    /// </summary>
    public interface IMobileResManager : IMobilePrepareSaveSync
    {
    }
}
