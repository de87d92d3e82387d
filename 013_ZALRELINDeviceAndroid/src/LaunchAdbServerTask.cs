/*
 * Runs adb start-server as a process task. Every instance adds itself, in its constructor, to one
 * scheduler shared by all instances.
 */
using ZALRELIN.Device;
using ZALRELIN.Common;


namespace ZALRELIN.Device.Android
{
    /// <summary>
    /// 运行adb服务进程
    /// </summary>
    internal class LaunchAdbServerTask : ADBProcessTask
    {
        private static readonly IAsyncTaskScheduler scheduler = new SingleAsyncTaskScheduler();
        public LaunchAdbServerTask(string adbPath, SyncCompletedHandler completed, object userState)
            : base(null, "start-server", adbPath, completed, userState)
        {
            scheduler.Add(this);
        }
    }
}
