namespace ZALRELIN.Device
{
    /// <summary>
    /// IKikThreadList class. 
    /// Collection of MsgThread.
    /// </summary>
    public interface IKikThreadList : IMsgThreadList
    {
        /// <summary>
        /// Find a Kik thread by Id.
        /// </summary>
        IKikThread Find(int id);
    }
}
