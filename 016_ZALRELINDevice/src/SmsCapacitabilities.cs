namespace ZALRELIN.Device
{
    /// <summary>
    /// Folders is an alias of Thread; the values 1 and 4 are not used.
    /// </summary>
    [System.Flags]
    public enum SmsCapacitabilities
    {
        None = 0,
        Thread = 2,
        Folders = Thread,
        MMS = 8,
        MultiRecipients = 16,
        SendMsg = 32,
    }
}
