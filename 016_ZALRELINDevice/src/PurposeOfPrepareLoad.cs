/*
 * Purposes passed to CheckLoad. Load is an alias that shares PreLoad's value of 0, and RestoreLoad
 * is 4.
 */
namespace ZALRELIN.Device
{
    public enum PurposeOfPrepareLoad
    {
        PreLoad = 0,
        Backup,
        ExportByItunes,
        Migrate,
        // Merged from PurposeOfPrepareLoad.2.cs.
        Load = PreLoad,
        RestoreLoad = 4
    }

}
