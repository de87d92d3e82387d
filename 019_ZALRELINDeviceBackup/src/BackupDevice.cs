/*
 * Presents a backup archive as a mobile device so the rest of the program can treat saved data
 * like a connected phone. A Connection is built in the constructor from either a path and password
 * or an archive description, and every other member reaches the backup through it, directly or
 * through the Archive property. Each data category has a manager that is created on first request,
 * handed this device, and cached, so repeated reads return the same object. Disposal releases the
 * file manager, if one was made, and then the connection. Categories a backup cannot serve either
 * return null or throw NotSupportedException.
 */
using System;
using System.Security.Cryptography;

namespace ZALRELIN.Device.Backup
{
    internal class BackupDevice : IMobileDevice
    {
        /// <summary>
        /// Assigned by both constructors and disposed last; every read of the backup goes through
        /// it.
        /// </summary>
        private Connection connection;
        private DeviceInfo deviceInfo;
        private Statistics statistics;
        private StorageSpaceInfos storageSpaceInfos;

        /// <summary>
        /// The manager fields start null and are filled lazily by their properties; only
        /// fileManager is released in Dispose.
        /// </summary>
        private FileManager fileManager;
        private PhotoManager photoManager;
        private VideoManager videoManager;
        private AppManager appManager;
        private CalllogManager callLogManager;
        private ContactManager contactManager;
        private SMSManager smsManager;
        private MusicManager musicManager;
        private CalendarManager calendarManager;
        private RingtoneManager ringtoneManager;
        private NotesManager notesManager;
        private BookmarkManager bookmarkManager;
        private RecordingManager voiceMemoManager;
        private VoicemailManager voicemailManager;
        private ReminderManager remindersMangaer;
        private AppDocumentManager appDocumentManager;
        private BrowserHistoryManager browserHistoryManager;
        private AlarmClockManager alarmClockManager;
        private BlockedListManager blockedListManager;
        private WeChatManager wechatManager;
        private DeviceSettingManager settingManager;

        #region IMobileDevice Members

        /// <summary>
        /// Opens a backup by location and password; the connection also receives this device, which
        /// the archive-based constructor does not pass.
        /// </summary>
        public BackupDevice(string path, string password, BackupRestoreMode mode)
        {
            this.connection = new Connection(this, path, password, mode);
        }

        /// <summary>
        /// Builds the connection from archive info alone, without handing this device to it.
        /// </summary>
        public BackupDevice(Archive.ArchiveInfo archiveInfo, BackupRestoreMode mode)
        {
            this.connection = new Connection(archiveInfo, mode);
        }

        /// <summary>
        /// On the finalizer path Dispose(false) skips the managed branch, so nothing is released
        /// from here.
        /// </summary>
        ~BackupDevice()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Releases managed objects and then suppresses finalization, so the finalizer does not run
        /// later for an already disposed object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Managed objects are touched only when disposing is true, because during finalization
        /// they may already have been collected. The file manager is released before the connection
        /// it reads through.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                // 有托管资源
                if (this.fileManager != null)
                {
                    this.fileManager.Dispose();
                }

                this.connection.Dispose();
            }
        }

        /// <summary>
        /// Starts a connect toward the Lockdown status with no window handle, no options and no
        /// callback, then blocks on WaitDone and returns its result, so the calling thread waits
        /// for the whole connect.
        /// </summary>
        public bool Connect()
        {
            var task = this.connection.BeginConnect(DeviceConnectionToStatus.Lockdown, IntPtr.Zero, ConnectionOptions.None, null, null);

            return task.WaitDone();
        }

        public void DisConnect()
        {
            // Passes neither a callback nor user state.
            this.connection.DisConnect(null, null);
        }

        #endregion

        #region IMobileDevice Members

        /// <summary>
        /// A backup supplies no screenshot, so callers receive null; this matches the ScreenShot
        /// bits being masked out of Capacitabilities.
        /// </summary>
        public System.Drawing.Bitmap GetScreenshot()
        {
            return null;
        }

        /// <summary>
        /// Reported as present without checking anything.
        /// </summary>
        public bool IsStorageExists
        {
            get { return true; }
        }

        IDeviceConnection IMobileDevice.Connection
        {
            get { return this.connection; }
        }

        /// <summary>
        /// Same object as the explicit IMobileDevice.Connection member, exposed with its concrete
        /// type.
        /// </summary>
        public Connection Connection
        {
            get { return this.connection; }
        }

        /// <summary>
        /// Wraps the connection's DeviceInfo as the base info on first read; fields from the
        /// archive are filled only when the wrapper's Load task runs.
        /// </summary>
        public DeviceInfo DeviceInfo
        {
            get
            {
                if (this.deviceInfo == null)
                {
                    this.deviceInfo = new DeviceInfo(this, this.connection.DeviceInfo);
                }

                return this.deviceInfo;
            }
        }

        IDeviceInfo IMobileDevice.DeviceInfo { get { return this.DeviceInfo; } }

        /// <summary>
        /// Returns null rather than throwing, so callers must check the result.
        /// </summary>
        public IDaemonManager DaemonManager
        {
            get { return null; }
        }

        /// <summary>
        /// Bit flags for what this backup supports. Photo2 is ANDed with the complement of
        /// ScreenShot, which keeps Photo2's other bits and clears any ScreenShot bits it contains.
        /// </summary>
        public DeviceCapacitabilities Capacitabilities
        {
            get { return DeviceCapacitabilities.WholeBackup | DeviceCapacitabilities.Contact | DeviceCapacitabilities.SMS | 
                (DeviceCapacitabilities.Photo2 & ~DeviceCapacitabilities.ScreenShot) | DeviceCapacitabilities.Music |
                DeviceCapacitabilities.Video | DeviceCapacitabilities.App |
                DeviceCapacitabilities.CallLog | DeviceCapacitabilities.Ringtone |
                DeviceCapacitabilities.Calendar | DeviceCapacitabilities.VoiceMemo | DeviceCapacitabilities.Note |
                DeviceCapacitabilities.Setting | DeviceCapacitabilities.Bookmark | DeviceCapacitabilities.App2 |
                 DeviceCapacitabilities.Voicemail | DeviceCapacitabilities.App2 | DeviceCapacitabilities.Alarmer |
                 DeviceCapacitabilities.AlarmerWriteOnly | DeviceCapacitabilities.AppWriteOnly |
                 DeviceCapacitabilities.DisplayName | DeviceCapacitabilities.WeChat |
                 DeviceCapacitabilities.AppDocument |
                 DeviceCapacitabilities.Reminders |
                 DeviceCapacitabilities.BrowserHistory |
                 DeviceCapacitabilities.Advertisement;
            }
        }

        /// <summary>
        /// Lazy accessor pattern used by every manager property below: create on the first get,
        /// store in the field, and return the stored instance afterwards.
        /// </summary>
        public DeviceSettingManager Settings
        {
            get
            {
                if (this.settingManager == null)
                {
                    this.settingManager = new DeviceSettingManager(this);
                }

                return this.settingManager;
            }
        }

        IDeviceSettings IMobileDevice.Settings
        {
            get { return this.Settings; }
        }

        public IDataStatistics Statistics
        {
            get
            {
                if (this.statistics == null)
                {
                    this.statistics = new Statistics(this);
                }

                return this.statistics;
            }
        }

        public IStorageSpaceInfos StorageInfos
        {
            get
            {
                if (this.storageSpaceInfos == null)
                {
                    this.storageSpaceInfos = new StorageSpaceInfos(this);
                }

                return this.storageSpaceInfos;
            }
        }

        /// <summary>
        /// Internal so other backup classes can reach files through it, for example DeviceInfo
        /// saving its plist; it is the one manager disposed together with the device.
        /// </summary>
        internal FileManager FileManager
        {
            get
            {
                if (this.fileManager == null)
                {
                    this.fileManager = new FileManager(this);
                }

                return this.fileManager;
            }
        }

        IFileManager IMobileDevice.FileManager
        {
            get { return this.FileManager; }
        }

        public IContactManager ContactManager
        {
            get
            {
                if (this.contactManager == null)
                {
                    this.contactManager = new ContactManager(this);
                }

                return this.contactManager;
            }
        }

        public ISmsManager SmsManager
        {
            get
            {
                if (this.smsManager == null)
                {
                    this.smsManager = new SMSManager(this);
                }

                return this.smsManager;
            }
        }

        public IPhotoManager PhotoManager
        {
            get
            {
                if (this.photoManager == null)
                {
                    this.photoManager = new PhotoManager(this);
                }

                return this.photoManager;
            }
        }

        public IMusicManager MusicManager
        {
            get
            {
                if (this.musicManager == null)
                {
                    this.musicManager = new MusicManager(this);
                }

                return this.musicManager;
            }
        }

        public IVideoManager VideoManager
        {
            get
            {
                if (this.videoManager == null)
                {
                    this.videoManager = new VideoManager(this);
                }

                return this.videoManager;
            }
        }

        public IAppManager AppManager
        {
            get
            {
                if (this.appManager == null)
                {
                    this.appManager = new AppManager(this);
                }

                return this.appManager;
            }
        }

        /// <summary>
        /// Media library access is unsupported for backups and throws on read instead of returning
        /// null; WhatsappManager and AppListManager behave the same way.
        /// </summary>
        public IMediaLibManager MediaManager
        {
            get { throw new NotSupportedException(); }
        }

        public ICallManager CallManager
        {
            get
            {
                if (this.callLogManager == null)
                {
                    this.callLogManager = new CalllogManager(this);
                }

                return this.callLogManager;
            }
        }

        public IBlockedListManager BlockedListManager
        {
            get
            {
                if (blockedListManager == null)
                {
                    blockedListManager = new BlockedListManager(this);
                }
                return blockedListManager;
            }
        }

        public ICalendarManager CalendarManager
        {
            get
            {
                if (this.calendarManager == null)
                {
                    this.calendarManager = new CalendarManager(this);
                }

                return this.calendarManager;
            }
        }

        public IRingtoneManager RingtoneManager
        {
            get
            {
                if (this.ringtoneManager == null)
                {
                    this.ringtoneManager = new RingtoneManager(this);
                }

                return this.ringtoneManager;
            }
        }

        public INotesManager NotesManager
        {
            get
            {
                if (this.notesManager == null)
                {
                    this.notesManager = new NotesManager(this);
                }

                return this.notesManager;
            }
        }

        public IBrowserMarkManager BrowserMarkManager
        {
            get
            {
                if (this.bookmarkManager == null)
                {
                    this.bookmarkManager = new BookmarkManager(this);
                }

                return this.bookmarkManager;
            }
        }

        public IBrowserHistoryManager BrowserHistoryManager
        {
            get
            {
                if (this.browserHistoryManager == null)
                {
                    this.browserHistoryManager = new BrowserHistoryManager(this);
                }
                return this.browserHistoryManager;
            }
        }

        public IRecordingManager RecordingManager
        {
            get
            {
                if (this.voiceMemoManager == null)
                {
                    this.voiceMemoManager = new RecordingManager(this);
                }

                return this.voiceMemoManager;
            }
        }

        public IVoicemailManager VoicemailManager
        {
            get
            {
                if (this.voicemailManager == null)
                {
                    this.voicemailManager = new VoicemailManager(this);
                }

                return this.voicemailManager;
            }
        }

        public IReminderManager ReminderManager
        {
            get
            {
                if (this.remindersMangaer == null)
                {
                    this.remindersMangaer = new ReminderManager(this);
                }

                return this.remindersMangaer;
            }
        }

        public IAppDocumentManager AppDocumentManager
        {
            get
            {
                if (this.appDocumentManager == null)
                {
                    this.appDocumentManager = new AppDocumentManager(this);
                }

                return this.appDocumentManager;
            }
        }

        public IWhatsappManager WhatsappManager
        {
            get { throw new NotSupportedException(); }
        }

        public IWeChatManager WeChatManager
        {
            get
            {
                if (this.wechatManager == null)
                {
                    this.wechatManager = new WeChatManager(this);
                }

                return this.wechatManager;
            }
        }

        /// <summary>
        /// Forwards to the connection; DeviceInfo reads DeviceInfo.list from this archive.
        /// </summary>
        internal Archive.ArchiveInfo Archive
        {
            get { return this.connection.Archive; }
        }

        public IAlarmClockManager AlarmManager
        {
           get
            {
                if (this.alarmClockManager == null)
                {
                    this.alarmClockManager = new AlarmClockManager(this);
                }

                return this.alarmClockManager;
            }
        }

          public IAppListManager AppListManager
        {
            get
            {
                throw new NotSupportedException();
            }
        }
        #endregion
    }
}
