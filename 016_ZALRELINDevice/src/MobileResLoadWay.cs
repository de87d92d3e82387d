/*
 * Load-way flags; NoBackup is 11 (Protocol, File and Relay), and All adds Backup to make 27.
 */
namespace ZALRELIN.Device
{
    [System.Flags]
    public enum MobileResLoadWay
    {
        Unknown = 0,
        Auto = 0,
        Protocol = 1,
        File = 2,
        Relay = 8,
        NoBackup = 11,
        Backup = 16,
        All = 27,
        AllMask = 15,
        Recovery = 128,
        SERecovery = 256,
    }
}
