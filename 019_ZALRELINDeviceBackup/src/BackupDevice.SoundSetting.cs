/*
 * Holds the device's sound settings (ringtone names plus vibrate and sound flags) in one
 * SoundSettingRecord, loaded from and saved to the "SoundsSetting.list" plist through the device's
 * FileManager. Load and save run as AsyncTask workers: the load worker copies the file's record
 * field by field into the record this manager already owns, and the save worker writes that same
 * record back. syncState becomes Sync whenever a record is loaded, and MarkDirted moves it away
 * from Sync. PrepareSave reloads only when a change is requested while the settings are out of
 * sync. The ISoundSetting properties read and write the record's fields directly.
 */
using System;
using ZALRELIN.Device.Backup.Serialization;
using ZALRELIN.Device.DataSync;
using ZALRELIN.Device.Utilities;
using ISO.Tasks;
using WUL.Zip;
using WUL.Tasks;
using ZALRELIN.Device.MediaConvertor;
using ZALRELIN.Device.Multimedia;
using ZALRELIN.Device.Events;
using ZALRELIN.Device.Base;

namespace ZALRELIN.Device.Backup
{
    class SoundSettingManager : ISoundSetting,
        IMobileResManager, IMobileSync
    {
        private const string SoundSettingFileName = "SoundsSetting.list";
        
        private BackupDevice device;
        private SoundSettingRecord record;

        private SyncState syncState;
        private int syncVersion;

        public SoundSettingManager(BackupDevice device)
        {
            this.device = device;
            this.record = new SoundSettingRecord();
        }

        /// <summary>
        /// Flags the settings as out of step with the file, so a later PrepareSave for Change
        /// reloads them.
        /// </summary>
        public void MarkDirted()
        {
            syncState = SyncState.Mousetedfied;
        }
        #region Assign members
        /// <summary>
        /// Copies all fourteen persisted fields from another ISoundSetting through the property
        /// setters into this record. RingerVolume and MediaVolume are left alone, and syncState
        /// does not change.
        /// </summary>
        public virtual void Assign(object source)
        {
            ISoundSetting src = source as ISoundSetting;
            if (src != null)
            {
                this.CallRingtone = src.CallRingtone;
                this.SmsRingtone = src.SmsRingtone;
                this.NewmailRingtone = src.NewmailRingtone;
                this.VoicemailRingtone = src.VoicemailRingtone;
                this.SentMailRingtone = src.SentMailRingtone;
                this.SentTweetRingtone = src.SentTweetRingtone;
                this.CalendarAlartRingtone = src.CalendarAlartRingtone;
                this.ReminderAlertRingtone = src.ReminderAlertRingtone;
                this.FacebookPostRingtone = src.FacebookPostRingtone;
                this.AirDropRingtone = src.AirDropRingtone;
                this.SilentVibrate = src.SilentVibrate;
                this.RingVibrate = src.RingVibrate;
                this.LockSound = src.LockSound;
                this.KeyboardSound = src.KeyboardSound;
            }
        }

        #endregion
        #region Load&Save
        /// <summary>
        /// Copies each field into the owned record instead of replacing it, so the object returned
        /// by GetRecord stays the live one. A null argument leaves the values as they were but
        /// still marks the settings Sync.
        /// </summary>
        public void Load(SoundSettingRecord newRecord)
        {
            if (newRecord != null)
            {
                record.CallRingtone = newRecord.CallRingtone;
                record.SmsRingtone = newRecord.SmsRingtone;
                record.NewmailRingtone = newRecord.NewmailRingtone;
                record.VoicemailRingtone = newRecord.VoicemailRingtone;
                record.SentMailRingtone = newRecord.SentMailRingtone;
                record.SentTweetRingtone = newRecord.SentTweetRingtone;
                record.CalendarAlartRingtone = newRecord.CalendarAlartRingtone;
                record.ReminderAlertRingtone = newRecord.ReminderAlertRingtone;
                record.FacebookPostRingtone = newRecord.FacebookPostRingtone;
                record.AirDropRingtone = newRecord.AirDropRingtone;
                record.SilentVibrate = newRecord.SilentVibrate;
                record.RingVibrate = newRecord.RingVibrate;
                record.LockSound = newRecord.LockSound;
                record.KeyboardSound = newRecord.KeyboardSound;
            }

            syncState = SyncState.Sync;
        }

	    /// <summary>
	    /// Returns the live record, not a copy, so changes made through it show up in these
	    /// properties and in the next save.
	    /// </summary>
	    public SoundSettingRecord GetRecord()
	    {
		    return record;
	    }

        /// <summary>
        /// Creates the load task and starts it with ExpectTaskState.Immediately, returning the
        /// started task.
        /// </summary>
        public IAsyncTask Load(SyncCompletedHandler completed, object userState)
        {
            return this.GetLoadTask(completed, userState).Start(ExpectTaskState.Immediately);
        }

        internal AsyncTask GetLoadTask(SyncCompletedHandler completed, object userState)
        {
            return AsyncTask.NewTask(string.Empty, new AsyncTaskFunc(LoadWorker), completed, userState);
        }

        /// <summary>
        /// When the plist yields no content, nothing is copied, syncState is left alone, and the
        /// task still reports success.
        /// </summary>
        private bool LoadWorker(AsyncTask task)
        {
            SoundSettingContent settings = device.FileManager.LoadPList<SoundSettingContent>(SoundSettingFileName);
            if (settings != null)
            {
                Load(settings.SoundSetting);
            }
            return true;
        }

        public IAsyncTask Save(SyncCompletedHandler completed, object userState)
        {
            AsyncTask task = GetSaveTask(completed, userState);
            task.Start();

            return task;
        }
        #endregion

        internal AsyncTask GetSaveTask(SyncCompletedHandler completed, object userState)
        {
            return AsyncTask.NewTask(string.Empty, new AsyncTaskFunc(SaveWorker), completed, userState);
        }

        /// <summary>
        /// Wraps the live record, not a copy, and returns SavePList's result as the task's success;
        /// a save does not change syncState.
        /// </summary>
        private bool SaveWorker(AsyncTask task)
        {
            SoundSettingContent settings = new SoundSettingContent();
            settings.SoundSetting = record;

            return device.FileManager.SavePList(SoundSettingFileName, settings);
        }

        #region IMobilePrepareSaveSync Members

        /// <summary>
        /// Changing the settings needs them loaded first; anything else saves the record as it is.
        /// </summary>
        public IAsyncTask PrepareSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
        {
            if (purpose == PurposeOfPrepareSave.Change && syncState != SyncState.Sync)
            {
                return Load(completed, userState);
            }
            return new DummyAsyncTask(true, completed, userState);
        }

        /// <summary>
        /// Returns null, since there is no check step for sound settings.
        /// </summary>
        public IAsyncTask CheckSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
        {
            return null;
        }

        /// <summary>
        /// Resets every setting to the empty record; the next save writes it.
        /// </summary>
        public IAsyncTask ClearAll(SyncCompletedHandler callback, object userState)
        {
            Load(new SoundSettingRecord());
            return new DummyAsyncTask(true, callback, userState);
        }

        #endregion

        #region IMobileComponent Members

        public BackupDevice Device
        {
            get { return device; }
        }

        #endregion

        #region IMobileReadSync Members

        /// <summary>
        /// The public setter lets callers change the state directly, which decides whether
        /// PrepareSave for Change reloads.
        /// </summary>
        public SyncState SyncState
        {
            get { return syncState; }
            set { syncState = value; }
        }

        public int SyncVersion
        {
            get { return syncVersion; }
        }

        #endregion

        #region IMobileSync Members

        /// <summary>
        /// Reports support for both Load and Save, matching the two task factories above.
        /// </summary>
        public MobileSyncSupports SyncSupports
        {
            get { return MobileSyncSupports.Load | MobileSyncSupports.Save; }
        }

        public MobileSyncMethods SupportSyncMethods
        {
            get { return MobileSyncMethods.NeedTransfer; }
        }
        #endregion

        #region ISoundSetting Members

        /// <summary>
        /// Each ringtone getter falls back to an empty string, and each setter does nothing, when
        /// record is null. The record is created in the constructor and Load only copies into it,
        /// so within this class it stays set.
        /// </summary>
        public string NewmailRingtone
        {
            get { return record != null ? record.NewmailRingtone : String.Empty; }
            set { if (record != null) record.NewmailRingtone = value; }
        }

        public string CallRingtone
        {
            get { return record != null ? record.CallRingtone : String.Empty; }
            set { if (record != null) record.CallRingtone = value; }
        }

        public string SmsRingtone
        {
            get { return record != null ? record.SmsRingtone : String.Empty; }
            set { if (record != null) record.SmsRingtone = value; }
        }

        public string VoicemailRingtone
        {
            get { return record != null ? record.VoicemailRingtone : String.Empty; }
            set { if (record != null) record.VoicemailRingtone = value; }
        }

        public string SentMailRingtone
        {
            get { return record != null ? record.SentMailRingtone : String.Empty; }
            set { if (record != null) record.SentMailRingtone = value; }
        }

        public string CalendarAlartRingtone
        {
            get { return record != null ? record.CalendarAlartRingtone : String.Empty; }
            set { if (record != null) record.CalendarAlartRingtone = value; }
        }

        public string ReminderAlertRingtone
        {
            get { return record != null ? record.ReminderAlertRingtone : String.Empty; }
            set { if (record != null) record.ReminderAlertRingtone = value; }
        }

        public string SentTweetRingtone
        {
            get { return record != null ? record.SentTweetRingtone : String.Empty; }
            set { if (record != null) record.SentTweetRingtone = value; }
        }

        public string FacebookPostRingtone
        {
            get { return record != null ? record.FacebookPostRingtone : String.Empty; }
            set { if (record != null) record.FacebookPostRingtone = value; }
        }

        public string AirDropRingtone
        {
            get { return record != null ? record.AirDropRingtone : String.Empty; }
            set { if (record != null) record.AirDropRingtone = value; }
        }

        /// <summary>
        /// Kept only in memory: these are not part of SoundSettingRecord, so Load, Save and Assign
        /// never touch them, and they start at 0.
        /// </summary>
        public int RingerVolume { get; set; }

        public int MediaVolume { get; set; }

        /// <summary>
        /// The flag getters fall back to true, not false, when there is no record.
        /// </summary>
        public bool SilentVibrate
        {
            get { return record == null || record.SilentVibrate; }
            set { if (record != null) record.SilentVibrate = value; }
        }

        public bool RingVibrate
        {
            get { return record == null || record.RingVibrate; }
            set { if (record != null) record.RingVibrate = value; }
        }

        public bool LockSound
        {
            get { return record == null || record.LockSound; }
            set { if (record != null) record.LockSound = value; }
        }

        public bool KeyboardSound
        {
            get { return record == null || record.KeyboardSound; }
            set { if (record != null) record.KeyboardSound = value; }
        }

        #endregion
    }
}
