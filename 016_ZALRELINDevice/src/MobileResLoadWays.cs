/*
 * Load-way flags with Database as 4; BackupDatabase (20), RelayDatabase (12) and FileDatabase (6)
 * each add Database to one way.
 */
namespace ZALRELIN.Device
{
    [System.Flags]
    public enum MobileResLoadWays
    {
        Unknown = 0,
        Protocol = 1,
        File = 2,
        Database = 4,
        Relay = 8,
        Backup = 16,
        Recovery = 128,
        BackupDatabase = 20,
        RelayDatabase = 12,
        FileDatabase = 6,
        NoBackup = 11,
    }
}
