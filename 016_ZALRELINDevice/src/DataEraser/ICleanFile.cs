namespace ZALRELIN.Device
{
    /// <summary>
    /// A file on the phone found by a space-clean scan.
    /// </summary>
    public interface ICleanFile
    {
        string Name { get; }
        string FullName { get; }
        string Extension { get; }
        long FileSize { get; }
        CleanKind Type { get; }
    }
}
