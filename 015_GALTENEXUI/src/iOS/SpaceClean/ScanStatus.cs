namespace GALTENEX.UI.iOS.SpaceClean
{
    /// <summary>
    /// Stage of a large-file scan that the page shows.
    /// </summary>
    public enum ScanStatus
    {
        Start,
        Complete,
        Canceled,
    }
}
