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
    }
}
