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
    }
}
