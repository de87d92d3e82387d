/*
 * Mirrors the backup manager for restore: enter the mode, run an asynchronous restore task with a
 * completion callback, then leave it, with events for entering and leaving.
 */
using System;

namespace ZALRELIN.Device
{
    public interface IMobileRestoreManager
    {
        /// <summary>
        /// 返回是否处于恢复模式
        /// </summary>
        bool InRestoreMode { get; }

        bool EnterRestoreMode();
        bool LeaveRestoreMode(bool waitdone);
        IAsyncTask GetRestoreTask(bool commit, SyncCompletedHandler completed, object userState);

        event EventHandler EnteredRestoreMode;
        event EventHandler LeavedRestoreMode;
    }
}
