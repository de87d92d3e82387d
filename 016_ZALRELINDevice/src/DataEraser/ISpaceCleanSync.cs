namespace ZALRELIN.Device
{
    /// <summary>
    /// Scans the phone for the content of the given kinds.
    /// </summary>
    public interface ISpaceCleanSync
    {
        IAsyncTask Load(CleanKind kind, SyncCompletedHandler completed, object userState);
    }
}
