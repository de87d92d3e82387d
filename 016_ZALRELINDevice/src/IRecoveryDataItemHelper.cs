namespace ZALRELIN.Device
{
    /// <summary>
    /// Tells items found among a phone's deleted data from live ones.
    /// </summary>
    public static class IRecoveryDataItemHelper
    {
        /// <summary>
        /// True for an item that was deleted on the phone and found again (recovered, failed to
        /// recover, or in the recycle bin); false for a live item or null.
        /// </summary>
        public static bool IsRecovered(this IRecoveryDataItem item)
        {
            return item != null && item.RecoveryState != RecoveryDataItemState.Normal;
        }
    }
}
