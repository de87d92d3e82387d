namespace ZALRELIN.Device
{
    /// <summary>
    /// Load MediaData in steps of each page size
    /// </summary>
    public interface IMobilePageReadSync
    {
        /// <summary>
        /// Loads in pages of pageSize items, calling pageCompleted per page and completed once at
        /// the end.
        /// </summary>
        IAsyncTask Load(int pageSize, SyncPageReadHandler pageCompleted, SyncCompletedHandler completed, object userState);
    }
}
