/*
 * Declares a backup mode that callers enter, run as an asynchronous backup task with a completion
 * callback, and then leave, with events for entering and leaving.
 */
using System;

namespace ZALRELIN.Device
{
    public interface IMobileBackupManager
    {
        /// <summary>
        /// 返回是否处于备份模式
        /// </summary>
        bool InBackupMode { get; }

        bool EnterBackupMode();
        bool LeaveBackupMode(bool waitdone);
        IAsyncTask GetBackupTask(bool commit, SyncCompletedHandler completed, object userState);

        event EventHandler EnteredBackupMode;
        event EventHandler LeavedBackupMode;
    }
}
