namespace ZALRELIN.Device
{
    /// <summary>
    /// What every media folder (album, playlist, note folder ...) has.
    /// </summary>
    public interface IBaseFolder : IRenamableTitledObject, IMobileItemSync
    {
        /// <summary>
        /// Which folder it is (camera roll, custom ...).
        /// </summary>
        MediaFolderCategory Category { get; }

        /// <summary>
        /// Kind of folder.
        /// </summary>
        MediaFolderKind Kind { get; }

        /// <summary>
        /// What may be done with the folder.
        /// </summary>
        MediaAttributes Attributes { get; }
    }
}
