/*
 * Adds a statistics load that is restricted to one chosen load way.
 */
namespace ZALRELIN.Device
{
    public interface IMobileWayStatistics : IMobileStatistics
    {
        IAsyncTask LoadStat(MobileResLoadWay loadWay, SyncCompletedHandler completed, object userState);
    }
}
