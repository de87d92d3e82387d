namespace ZALRELIN.Device
{
    /// <summary>
    /// IKikMsgItemList class.
    /// Collection of MsgItem - contains messages in the Kik thread.
    /// </summary>
    public interface IKikMsgItemList : IMsgItemList
    {
        ///<summary>
        /// Find a Kik message based on the Id.
        ///</summary>
        IKikMsgItem Find(int id);
    }
}
