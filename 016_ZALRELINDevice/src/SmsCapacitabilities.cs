namespace ZALRELIN.Device
{
    /// <summary>
    /// Folders is an alias of Thread; the value 4 is not used.
    /// </summary>
    [System.Flags]
    public enum SmsCapacitabilities
    {
        None = 0,
        ReadSync = 1,
        Thread = 2,
        Folders = Thread,
        MMS = 8,
        MultiRecipients = 16,
        SendMsg = 32,
    }
}
