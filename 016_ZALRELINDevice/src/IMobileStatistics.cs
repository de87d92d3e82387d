/*
 * Pairs a statistics item (count, size and dirty flag) with an asynchronous call that loads
 * statistics.
 */
namespace ZALRELIN.Device
{
    public interface IMobileStatistics
    {
        IStatItem StatItem { get; }
        IAsyncTask LoadStat(SyncCompletedHandler completed, object userState);
    }
}
