namespace ZALRELIN.Device
{
    /// <summary>
    /// ILineMsgItemList class.
    /// Collection of MsgItem - contains messages in the Line thread.
    /// </summary>
    public interface ILineMsgItemList : IMsgItemList
    {
        ///<summary>
        /// Find a Line message based on the Id.
        ///</summary>
        ILineMsgItem Find(int id);
    }
}
