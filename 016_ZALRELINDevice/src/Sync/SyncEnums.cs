using System;

namespace ZALRELIN.Device
{
    /// <summary>
    /// Load state of a resource. The parts spell the same state several ways: equal values.
    /// </summary>
    public enum SyncState
    {
        Unknown = 0,
        Uninitialized = Unknown, UnSync = Unknown, Unsynchronized = Unknown, NoLoad = Unknown, Ready = Unknown,
        Loading = 1,
        Load = Loading, InLoad = Loading, Initializing = Loading, Synchronizing = Loading, Busy = Loading,
        Working = Loading, Progress = Loading, Processing = Loading,
        Loaded = 2,
        Completed = Loaded, Done = Loaded, LoadSucced = Loaded, Synchronized = Loaded, Initialized = Loaded,
        OK = Loaded, Valid = Loaded, Finished = Loaded, Sync = Loaded, Saved = Loaded,
        Error = 3,
        LoadFailed = Error, InitializeFailed = Error, SynchronizeFailed = Error, Failed = Error, SyncError = Error,
        IOError = Error,
        Saving = 4,
        Part = 5,
        Modified = 6, Mousetedfied = Modified,
        ReadOnly = 7,
        ClearAll = 8,
        NotExists = 9,
    }

    /// <summary>
    /// How a task ended. The parts spell the same result several ways: equal values.
    /// </summary>
    public enum SyncResult
    {
        Failed = 0,
        Fail = Failed, ErrorWrite = Failed,
        Success = 1,
        Succeeded = Success, Completed = Success, Successful = Success, Yes = Success, Sucess = Success,
        Successfully = Success, Finish = Success,
        Cancelled = 2,
        Cancel = Cancelled, ErrorUserAbort = Cancelled,
        NotAvailable = 3,
    }

    /// <summary>
    /// What a resource supports: loading, saving and how.
    /// </summary>
    [Flags]
    public enum MobileSyncSupports
    {
        None = 0,
        Load = 0x01, Read = Load, Reader = Load,
        Save = 0x02, Write = Save,
        Both = Load | Save, LoadSave = Both, SyncBoth = Both,
        Incremental = 0x04,
        LoadAddModify = 0x08,
        FileSync = 0x10,
        ConnectedSync = 0x20,
        AudioTechDetail = 0x40,
        AudioMetadata = 0x80,
    }

    /// <summary>
    /// Ways a resource is synchronized with the device.
    /// </summary>
    [Flags]
    public enum MobileSyncMethods
    {
        None = 0,
        Load = 0x01, ReadSync = Load, Get = Load,
        Save = 0x02, WriteSync = Save, Put = Save,
        Update = 0x04,
        Delete = 0x08,
        ClearAll = 0x10,
        List = 0x20,
        Item = 0x40, PerItem = Item,
        Sync = 0x80, Snyc = Sync,
        Async = 0x100,
        Sequential = 0x200,
        FullSync = 0x400,
        NotifyUpdate = 0x800,
        NeedTransfer = 0x1000,
        MassStorage = 0x2000,
        PCSuite = 0x4000,
        MIDCommand = 0x8000,
        Self = 0x10000,
        Default = Load | Save,
        All = 0x1FFFF,
    }
}
