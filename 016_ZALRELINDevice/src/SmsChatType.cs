namespace ZALRELIN.Device
{
    /// <summary>
    /// Values are explicit; keep them fixed.
    /// </summary>
    public enum SmsChatType
    {
        Chat = 0,
        GroupChat = 1,
        BroadcastChat = 2,
        News = 3,
        Subscription = 4,
        Status = 5,
        // Other spellings. SmsChat is the status thread WhatsApp keeps beside the chats.
        Unknown = -1,
        Single = Chat,
        Group = GroupChat,
        ReceiveGroup = GroupChat,
        BroadCast = BroadcastChat,
        SmsChat = Status,
    }
}
