/*
 * Gives the backup device's browser history to the sync layer. It owns a single
 * BrowserHistoryList, whose Device lookups run back through this manager. PrepareSave picks a step
 * by purpose: nothing for Add, a load for Delete, and a full clear for Replace. Statistics are
 * forwarded to the list.
 */
using System;

namespace ZALRELIN.Device.Backup {
    internal class BrowserHistoryManager : IBrowserHistoryManager {
        BackupDevice device;
        BrowserHistoryList histories;

        public BrowserHistoryManager(BackupDevice device) {
            this.device = device;
            histories = new BrowserHistoryList(this);
        }

        public BackupDevice Device {
            get {
                return device;
            }
        }

        #region IMobileResManager Members

        /// <summary>
        /// Works in memory only. The list is emptied and marked Loaded, so a later Delete
        /// preparation will not reload it from the file. The version is raised, and a task that is
        /// already complete is returned.
        /// </summary>
        public IAsyncTask ClearAll(SyncCompletedHandler callback, object userState) {
            histories.ListClear();
            histories.SyncState = SyncState.Loaded;
            histories.IncVersion();
            return new DummyAsyncTask(true, callback, userState);
        }

        #endregion

        #region IMobilePrepareSaveSync Members

        /// <summary>
        /// Delete needs the current entries in memory, so the list is loaded first unless it is
        /// already Loaded. Replace throws all entries away through ClearAll. Any other purpose
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public IAsyncTask PrepareSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState) {
            switch (purpose) {
                case PurposeOfPrepareSave.Add:
                    return new DummyAsyncTask(true, completed, userState);
                case PurposeOfPrepareSave.Delete:
                    if (histories.SyncState == SyncState.Loaded) {
                        return new DummyAsyncTask(true, completed, userState);
                    }
                    else {
                        return histories.Load(completed, userState);
                    }
                case PurposeOfPrepareSave.Replace:
                    return ClearAll(completed, userState);
                default:
                    throw new ArgumentOutOfRangeException("Purpose");
            }
        }

        /// <summary>
        /// Always returns null. No save check is done for browser history.
        /// </summary>
        public IAsyncTask CheckSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState) {
            return null;
        }

        #endregion

        #region IMobileStatistics Members

        public IBrowserHistoryList Histories {
            get {
                return histories;
            }
        }

        public IStatItem StatItem {
            get {
                return histories.StatItem;
            }
        }

        public IAsyncTask LoadStat(SyncCompletedHandler completed, object userState) {
            return histories.LoadStat(completed, userState);
        }

        #endregion
    }
}
