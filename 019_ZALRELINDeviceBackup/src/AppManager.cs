/*
 * Serves the backup device's application resources by owning one AppItemList and exposing it
 * through IAppManager. The prepare-save step decides, by purpose, whether the list must be loaded,
 * cleared or left as is before changes are written. ClearAll empties the list in memory, marks it
 * loaded and bumps its version, without touching the stored plist.
 */
using System;
using INT_TASK = ZALRELIN.Device.IAsyncTask;

using ZALRELIN.Device.Base;
using System.Ext;
using Microsoft.Win32.SafeHandles;
using ZALRELIN.Tasks;

namespace ZALRELIN.Device.Backup
{
    internal class AppManager : IAppManager, IMobileResManager, IMediaCapacitability, IMobilePrepareSaveSync
    {
        BackupDevice device;
        private AppItemList appItemList;

        public AppManager(BackupDevice device)
        {
            this.device = device;
            appItemList = new AppItemList(this);
        }

        #region IMobileResManager 成员

        public INT_TASK ClearAll(SyncCompletedHandler callback, object userState)
        {
            // Marking the list loaded after clearing keeps a later PrepareChange from reloading
            // the old contents; IncVersion records the change in the list's version.
            appItemList.ListClear();
            appItemList.SyncState = SyncState.LoadSucced;
            appItemList.IncVersion();
            return new DummyAsyncTask(true, callback, userState);
        }
        #endregion

        /// <summary>
        /// PrepareAdd needs no existing data, PrepareChange loads the list only if it has not
        /// already loaded successfully, and PrepareReload discards the in-memory list; any other
        /// purpose throws.
        /// </summary>
        public INT_TASK PrepareSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
        {
            switch (purpose)
            {
                case PurposeOfPrepareSave.PrepareAdd:
                    return new DummyAsyncTask(true, completed, userState);
                case PurposeOfPrepareSave.PrepareChange:
                    if (appItemList.SyncState == SyncState.LoadSucced)
                        return new DummyAsyncTask(true, completed, userState);
                    else
                        return appItemList.Load(completed, userState);
                case PurposeOfPrepareSave.PrepareReload:
                    return ClearAll(completed, userState);
                default:
                    throw new ArgumentOutOfRangeException("Purpose");
            }
        }


        public INT_TASK CheckSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
        {
            return null;
        }

        public BackupDevice Device
        {
            get { return device; }
        }

        #region IAppManager 成员

        public IAppItemList Applications
        {
            get { return appItemList; }
        }

        public bool IsAllowUnMarketInstall
        {
            get { return true; }
        }
        #endregion

        /// <summary>
        /// The same array instance is returned on every read of SupportFileExtensions.
        /// </summary>
        private static readonly string[] supportFileExtensions = { "*", "ipa", "apk" };
        public string[] SupportFileExtensions
        {
            get { return supportFileExtensions; }
        }

        public IEncodeParams EncodeParams
        {
            get { return null; }
        }

        public MediaCapacitability Capacitabilities
        {
            get { return MediaCapacitability.All; }
        }
    }
}
