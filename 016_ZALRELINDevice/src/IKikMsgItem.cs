namespace ZALRELIN.Device
{
    /// <summary>
    /// The types of Kik messages.
    /// </summary>
    public enum KikMsgType
    {
        /// <summary>
        /// Numeric values are fixed explicitly; keep them when adding types.
        /// </summary>
        Invalid = 0x00,
        Test = 0x01,
        Text = 0x02,
        Web = 0x03,
        // Merged from KikMsgType.cs (direction and system tips).
        Sent = 0x10, Recv = 0x11, SystemTip = 0x12, SystemTip4 = 0x13
    }
    /// <summary>
    /// IKikMsgItem class. 
    /// Contains a message.
    /// </summary>
    public interface IKikMsgItem : IMsgItem, IIntIdKeyDataItem, IMobileItemSync
    {
        /// <summary>
        /// The Kik message type.
        /// </summary>
        KikMsgType MsgType { get; }
    }
}
