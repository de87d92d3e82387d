/*
 * Starts an asynchronous check before loading, parameterised by the purpose of the load.
 */
namespace ZALRELIN.Device
{
    public interface IMobilePrepareLoadSync
    {
        IAsyncTask CheckLoad(PurposeOfPrepareLoad purpose, SyncCompletedHandler completed, object userState);
    }
}
