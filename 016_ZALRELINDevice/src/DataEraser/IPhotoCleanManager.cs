namespace ZALRELIN.Device
{
    /// <summary>
    /// The phone's camera photos, and their compression and export.
    /// </summary>
    public interface IPhotoCleanManager : ISpaceCleanSync
    {
        IPhotoList Photos { get; }

        /// <summary>
        /// Replaces the photos on the phone with smaller copies; the originals are kept in
        /// backupPath.
        /// </summary>
        IAsyncTask Compress(IPhotoList photos, string backupPath, SyncCompletedHandler completed, object userState);

        /// <summary>
        /// Copies the photos to exportPath, and deletes them from the phone when delete is true.
        /// </summary>
        IAsyncTask Export(IPhotoList photos, string exportPath, bool delete, SyncCompletedHandler completed, object userState);
    }
}
