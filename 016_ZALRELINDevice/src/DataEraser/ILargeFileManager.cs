namespace ZALRELIN.Device
{
    /// <summary>
    /// Large files on the phone; found ones are reported with CleanKind.LargeFile, deleted ones
    /// with CleanKind.File.
    /// </summary>
    public interface ILargeFileManager : ISpaceCleanSync
    {
        IAsyncTask CleanLargeFiles(ICleanFileList files, SyncCompletedHandler completed, object userState);
    }
}
