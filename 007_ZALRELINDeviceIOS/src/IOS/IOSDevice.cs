using System.Drawing;
using PhoneStandIn;
using ZALRELIN.Device.Backup;
using ZALRELIN.Device.DataEraser;

namespace ZALRELIN.Device.IOS
{
    /// <summary>
    /// An iPhone or iPad plugged by USB. Its data (contacts, messages, photos ...) is read and
    /// written by the backup archive's managers over the archive the phone keeps it in.
    /// </summary>
    public class IOSDevice : IMobileDevice, IWipeManagerProvider, ISpaceCleanManagerProvider
    {
        private readonly StandInPhone phone;
        private readonly IOSConnection connection;
        private readonly IOSDeviceInfo deviceInfo;
        private readonly IOSStorageInfos storageInfos;
        private readonly object sync = new object();
        private BackupDevice store;

        public IOSDevice(StandInPhone phone)
        {
            this.phone = phone;
            this.connection = new IOSConnection(phone);
            this.deviceInfo = new IOSDeviceInfo(phone);
            this.storageInfos = new IOSStorageInfos(phone);
        }

        internal StandInPhone Phone
        {
            get { return phone; }
        }

        internal IOSConnection IOSConnection
        {
            get { return connection; }
        }

        /// <summary>
        /// The phone's data, opened for reading and writing on first use.
        /// </summary>
        internal BackupDevice Store
        {
            get
            {
                lock (sync)
                {
                    if (store == null)
                    {
                        store = new BackupDevice(phone.ArchivePath, string.Empty, BackupRestoreMode.Backup);
                    }
                    return store;
                }
            }
        }

        public IDeviceConnection Connection { get { return connection; } }
        public DeviceCapacitabilities Capacitabilities { get { return Store.Capacitabilities; } }
        public IDeviceInfo DeviceInfo { get { return deviceInfo; } }
        public IDaemonManager DaemonManager { get { return null; } }
        public IDeviceSettings Settings { get { return Store.Settings; } }
        public IDataStatistics Statistics { get { return Store.Statistics; } }
        public bool IsStorageExists { get { return true; } }
        public IStorageSpaceInfos StorageInfos { get { return storageInfos; } }
        public IFileManager FileManager { get { return ((IMobileDevice)Store).FileManager; } }
        public IContactManager ContactManager { get { return Store.ContactManager; } }
        public ISmsManager SmsManager { get { return Store.SmsManager; } }
        public IPhotoManager PhotoManager { get { return Store.PhotoManager; } }
        public IMusicManager MusicManager { get { return Store.MusicManager; } }
        public IVideoManager VideoManager { get { return Store.VideoManager; } }
        public IAppManager AppManager { get { return Store.AppManager; } }
        public IMediaLibManager MediaManager { get { return Store.MediaManager; } }
        public ICallManager CallManager { get { return Store.CallManager; } }
        public ICalendarManager CalendarManager { get { return Store.CalendarManager; } }
        public IBlockedListManager BlockedListManager { get { return Store.BlockedListManager; } }
        public IAlarmClockManager AlarmManager { get { return Store.AlarmManager; } }
        public IBrowserMarkManager BrowserMarkManager { get { return Store.BrowserMarkManager; } }
        public IBrowserHistoryManager BrowserHistoryManager { get { return Store.BrowserHistoryManager; } }
        public INotesManager NotesManager { get { return Store.NotesManager; } }
        public IRingtoneManager RingtoneManager { get { return Store.RingtoneManager; } }
        public IRecordingManager RecordingManager { get { return Store.RecordingManager; } }
        public IVoicemailManager VoicemailManager { get { return Store.VoicemailManager; } }
        public IReminderManager ReminderManager { get { return Store.ReminderManager; } }
        public IAppDocumentManager AppDocumentManager { get { return Store.AppDocumentManager; } }
        public IAppListManager AppListManager { get { return Store.AppListManager; } }

        /// <summary>
        /// The eraser of the phone's private data, working on a copy in backupPath.
        /// </summary>
        public IWipeManager CreateWipeManager(string backupPath)
        {
            return new WipeDevice(this, backupPath);
        }

        /// <summary>
        /// The cleaner of the phone's junk, apps, large files and photos.
        /// </summary>
        public ISpaceCleanManager CreateSpaceCleanManager()
        {
            return new SpaceCleanDevice(this);
        }

        /// <summary>
        /// Lets go of the phone's data, so it is read again on next use (it is about to be
        /// written from elsewhere).
        /// </summary>
        internal void CloseStore()
        {
            lock (sync)
            {
                if (store != null)
                {
                    store.Dispose();
                    store = null;
                }
            }
        }

        /// <summary>
        /// The phone restarts: the connection is lost, and connecting again finds it back.
        /// </summary>
        internal void Reboot()
        {
            CloseStore();
            connection.Lose();
        }

        public Bitmap GetScreenshot()
        {
            return null;
        }

        public void Dispose()
        {
            connection.Dispose();
            CloseStore();
        }
    }
}
