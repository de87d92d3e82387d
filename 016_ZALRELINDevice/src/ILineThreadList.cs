namespace ZALRELIN.Device
{
    /// <summary>
    /// ILineThreadList class. 
    /// Collection of Line threads.
    /// </summary>
    public interface ILineThreadList : IMsgThreadList
    {
        /// <summary>
        /// Find a Line thread by Id.
        /// </summary>
        ILineThread Find(int id);
    }
}
