namespace ZALRELIN.Device
{
    /// <summary>
    /// Flags; combine with bitwise OR.
    /// </summary>
    [System.Flags]
    public enum MediaCapacitability
    {
        Location = 1,
        Stream = 2,
        RandomAccess = 4,
        DenyNotSupported = 8,
        FavoriteFolder = 16,
        CameraReadOnly = 32,
        CanSetThumbnail = 64,
    }
}
