/*
 * Manages the backup's ringtones as one sync unit. It loads and saves the ringtone records held in
 * "Ringtones.list", fills a RingtoneList, and keeps a StatItem with the count and total size.
 * LoadStat loads the list when needed and then updates the statistics before running the caller's
 * handler. The supported extensions, encode parameters and allowed operations are reported for
 * callers to use. The IMobilePrepareSaveSync methods forward to this instance's own ClearAll,
 * PrepareSave and CheckSave.
 */
using ZALRELIN.Device.Base;
using ZALRELIN.Device.Backup.Serialization;
using ZALRELIN.Common;
using ZALRELIN.Device.MMFS;

namespace ZALRELIN.Device.Backup {
    internal class RingtoneManager : ReadWriteSync, IRingtoneManager {
        //定数
        private const string RingtoneListFileName = "Ringtones.list";
        /// <summary>
        /// Every instance shares this single static array, and SupportFileExtensions returns the
        /// array itself, so a change made through the property is seen by all managers.
        /// </summary>
        private static string[] supportFileExtensions = new string[] {
            "*", "mp3", "mp2", "aac", "ogg", "m4a", "flac", "wav", "m4r"
        };

        //フィールド
        BackupDevice device;
        RingtoneList ringtones;
        /// <summary>
        /// Updated only by OnStatLoaded and LoadStat. It stays unfilled until a stat load finishes.
        /// </summary>
        StatItem statItem = new StatItem();

        public RingtoneManager(BackupDevice device) {
            this.device = device;
            ringtones = new RingtoneList(this);
        }


        #region IMobileStatistics Members
        
        /// <summary>
        /// The handlers are combined as OnStatLoaded + completed, and combined delegates run in
        /// order, so the statistics are up to date when completed runs. If already Loaded, a task
        /// that is already done is returned and no load takes place. Otherwise the state is set to
        /// Loading before the load starts.
        /// </summary>
        public IAsyncTask LoadStat(SyncCompletedHandler completed, object userState) {
            if (this.SyncState == SyncState.Loaded) {
                return new DummyAsyncTask(true, this.OnStatLoaded + completed, userState);
            }
            else {
                statItem.statState = SyncState.Loading;
                return Load(this.OnStatLoaded + completed, userState);
            }
        }

        /// <summary>
        /// On success, copies the ringtone count and TotalSize and clears IsDirtied. On failure,
        /// only the state changes, and the earlier Count and Size stay.
        /// </summary>
        void OnStatLoaded(object sender, SyncCompletedEventArgs e) {
            if (e.IsSuccessCompleted) {
                statItem.Count = ringtones.Count;
                statItem.Size = ringtones.TotalSize;
                statItem.statState = SyncState.Loaded;
                statItem.IsDirtied = false;
            }
            else {
                statItem.statState = SyncState.LoadFailed;
            }
        }



        #endregion

        #region ReadSync Member

        /// <summary>
        /// Clears first so that a reload replaces the list. Each ringtone is marked unchanged right
        /// after it is added. A missing file still returns true, leaving an empty list.
        /// </summary>
        protected override bool OnLoad(AsyncTask task, object userState) {
            ringtones.ListClear();
            RingtoneContent contents = device.FileManager.LoadPList<RingtoneContent>(RingtoneListFileName);
            if (contents != null) {
                foreach (RingtoneRecord record in contents.Ringtones) {
                    Ringtone ringtone = new Ringtone(this, record);
                    ringtones.ListAdd(ringtone);
                    ringtone.AcceptChanges();
                }
            }
            return true;
        }

        /// <summary>
        /// The records are gathered after accepting changes. Changes are accepted again only when
        /// SavePList succeeds, and its result is returned.
        /// </summary>
        protected override bool OnSave(AsyncTask task, object userState) {
            RingtoneContent contents = new RingtoneContent();
            ringtones.AcceptChanges();
            contents.Ringtones = ringtones.GetRecords<RingtoneRecord>();
            bool success = device.FileManager.SavePList(RingtoneListFileName, contents);
            if (success) {
                ringtones.AcceptChanges();
            }
            return success;
        }

        #endregion

        #region IRingtoneManager Members

        public BackupDevice Device {
            get {
                return device;
            }
        }

        public IRingtoneList Ringtones {
            get {
                return ringtones;
            }
        }

        #endregion

        #region IMediaCapacitability Members

        public string[] SupportFileExtensions {
            get {
                return supportFileExtensions;
            }
        }

        /// <summary>
        /// A new parameter set is built on each read from the device's screen size, for audio.
        /// </summary>
        public IEncodeParams EncodeParams {
            get {
                return Conversion.EPEncodeParams.Build(device.DeviceInfo.ScreenSize, MediaType.Audio, MobilePlatformID.Apple);
            }
        }

        /// <summary>
        /// Save, replace and delete are reported, so callers can do only those operations on
        /// ringtones.
        /// </summary>
        public MediaCapacitability Capacitabilities {
            get {
                return MediaCapacitability.Save | MediaCapacitability.Replace | MediaCapacitability.Delete;
            }
        }
        #endregion

        #region IMobileStatistics Members
        

        public IStatItem StatItem {
            get {
                return this.statItem;
            }
        }


        #endregion

        #region IMobilePrepareSaveSync Members

        /// <summary>
        /// Explicit interface members that pass calls and arguments straight on to the same-named
        /// methods reached through this instance.
        /// </summary>
        IAsyncTask IMobilePrepareSaveSync.ClearAll(SyncCompletedHandler callback, object userState) {
            return this.ClearAll(callback, userState);
        }

        IAsyncTask IMobilePrepareSaveSync.PrepareSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState) {
            return this.PrepareSave(purpose, completed, userState);
        }

        IAsyncTask IMobilePrepareSaveSync.CheckSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState) {
            return this.CheckSave(purpose, completed, userState);
        }
        #endregion

    }
}
