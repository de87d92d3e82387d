namespace ZALRELIN.Device
{
    /// <summary>
    /// How thoroughly erased space is overwritten; the value is the number of passes.
    /// </summary>
    public enum WipeLevel
    {
        Low = 1,
        Medium = 2,
        High = 3,
        WipeLevel1 = Low,
    }
}
