namespace ZALRELIN.Device
{
    /// <summary>
    /// Starts at 1, so a default of 0 matches no member.
    /// </summary>
    public enum PurposeOfPrepareSave
    {
        Add = 1,
        Change = 2,
        Clear = 3,
        RestoreSave = 4,

        // Spellings the parts use for the same purposes: add to what is there, change what is
        // there (the data is loaded first), replace everything (the data is cleared first).
        Adding = Add, Normal = Add, SaveAll = Add, Backup = Add, Write = Add, CheckDup = Add, BackupThisPhone = Add, PrepareAdd = Add,
        Modifying = Change, PrepareMerge = Change, SaveConnected = Change, Recovery = Change, Sync = Change, Overwrite = Change,
        BackupOtherPhone = Change, Delete = Change, PrepareChange = Change,
        Deleting = Clear, PrepareOverwrite = Clear, SaveSomeData = Clear, Restore = Clear, RestoreToPhone = Clear, Replace = Clear,
        PrepareReload = Clear,
    }
}
