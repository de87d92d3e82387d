/*
 * Defines the raw-scan modes and the file-type bit flags, where All (15) sets all four type bits.
 */
namespace ZALRELIN.Device.Android.RawRecovery
{
    public enum RawScanType
    {
        FormatScan = 0,
        DeepScanAll,
        DeepScanFreeSpace
    }

    [System.Flags]
    internal enum RawScanFileType
    {
        Photo = 1,
        Video = 2,
        Audio = 4,
        Document = 8,
        All = 15
    }
}
