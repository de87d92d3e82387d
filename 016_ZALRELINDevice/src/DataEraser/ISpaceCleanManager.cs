namespace ZALRELIN.Device
{
    /// <summary>
    /// Frees space on one phone: junk files, apps, photos and large files. Every item a task
    /// finds or handles is reported through ChangeHandle.
    /// </summary>
    public interface ISpaceCleanManager
    {
        IJunkFilesManager JunkFilesManager { get; }
        IAppCleanManager AppManager { get; }
        IPhotoCleanManager PhotoManager { get; }
        ILargeFileManager LargeFileManager { get; }

        /// <summary>
        /// Scans for the content of the given kinds, each by its own manager.
        /// </summary>
        IAsyncTask ScanSpace(CleanKind kind, SyncCompletedHandler completed, object userState);

        event CleanItemChangedHandler ChangeHandle;
    }
}
