namespace ZALRELIN.Device
{
    /// <summary>
    /// Reports the size of the resource's backing database.
    /// </summary>
    public interface IMobileResDBSize
    {
        /// <summary>
        /// SQLite Database Size
        /// </summary>
        long DBSize { get; }
    }
}
