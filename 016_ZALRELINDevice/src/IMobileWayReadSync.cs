/*
 * Adds a read that loads through one chosen load way, besides the inherited read.
 */
namespace ZALRELIN.Device
{
    public interface IMobileWayReadSync : IMobileReadSync
    {
        IAsyncTask Load(MobileResLoadWay loadWay, SyncCompletedHandler completed, object userState);
    }
}
