/*
 * Starts the reset as an asynchronous task, configured by options, and reports through a
 * completion callback.
 */
namespace ZALRELIN.Device
{       
    /// <summary>
    /// 设备恢复出厂设置
    /// </summary>
    public interface IRestoreFactorySettings
    {
        IAsyncTask RestoreFactory(RestoreFactoryOptions options, SyncCompletedHandler completed, object userState);
    }
}
