/*
 * Models one Symbian phone reached over a USB connection and exposes its managers. The constructor
 * subscribes to the connection's FinalConnection event and creates the device info, contact, SMS,
 * storage and statistics objects right away. The file, photo, music and video managers are created
 * on first access and share one FileManager. When FinalConnection fires, OnFinalConnect repeatedly
 * tries to open an SDK session and load the device info, and marks the connection Online after the
 * first attempt that succeeds. Many feature managers are absent: their properties return null or
 * throw.
 */
using System;
using System.Drawing;

using ZALRELIN.ThirdParty.Nokia;
using ZALRELIN.Device.Connection;

namespace ZALRELIN.Device.Symbian
{
    internal class SymbianDevice : IMobileDevice, IDisposable
    {
        private SymbianUSBConnection connection;
        private bool isDisposed;
        private SymbianDeviceInfo deviceInfo;
        private ContactManager contactManager;
        private SMSManager smsManager;
        private Statistics statistics;
        private FileManager fileManager;
        private PhotoManager photoManager;
        private MusicManager musicManager;
        private MovieManager movieManager;
        private StorageSpaceInfos storageInfo;

        public SymbianDevice(SymbianUSBConnection connection)
        {
            this.connection = connection;

            connection.FinalConnection -= OnFinalConnect;
            connection.FinalConnection += new DeviceConnectionEventHandler(OnFinalConnect);
            // Must exist before FinalConnection fires, because OnFinalConnect reads its Id and
            // PSN.
            this.deviceInfo = new SymbianDeviceInfo(this, connection.DeviceInfo);

            this.contactManager = new ContactManager(this);
            this.smsManager = new SMSManager(this);
            this.storageInfo = new StorageSpaceInfos(this);
            this.statistics = new Statistics(this);
        }

        ~SymbianDevice()
        {
            // Calls the same Dispose, so the connection is disposed even if no caller disposed the
            // device.
            if (!isDisposed)
                Dispose();
        }

        public void Dispose()
        {
            if (!isDisposed)
            {
                // The flag is set before the connection is disposed, so a second call, or the
                // finalizer, does nothing.
                isDisposed = true;
                this.connection.Dispose();
            }
        }

        private void OnFinalConnect(object sender, DeviceConnectionEventArgs e)
        {
            IAsyncTaskExecution task = e.Task;
            // Makes at most 30 attempts, and each attempt that does not end in Online is followed
            // by task.Sleep(3000). When IsCancelled is true, the Connect call is skipped.
            for (int i = 0; i < 30; i++)
            {
                task.OnStepChanging("StartSession", TaskStep.StartSession);
                if (!task.IsCancelled && connection.SDK.Connect(deviceInfo.Id, deviceInfo.PSN))
                {
                    task.OnStepChanged(80, 0.1);

                    IAsyncTask t = deviceInfo.Load(null, null);
                    // Online is set, and the loop left, only when the LoadInfo step succeeds. If
                    // all 30 attempts fail, e.Status keeps whatever value it had.
                    if (task.ExecuteTask(t, "LoadInfo", TaskStep.Completed, 0.2))
                    {
                        e.Status = DeviceConnectionStatus.Online;
                        break;
                    }
                }
                task.Sleep(3000);
            }
        }

        #region Properties

        public IDeviceConnection Connection
        {
            get { return connection; }
        }

        public DeviceCapacitabilities Capacitabilities
        {
            get
            {
                // The capability flags are a fixed constant for every Symbian device and are not
                // queried from the phone.
                return (DeviceCapacitabilities)0xD07034;
            }
        }

        public ICallManager CallManager
        {
            get { return null; }
        }

        public IBlockedListManager BlockedListManager
        {
            get {return null;}

        }

        public IContactManager ContactManager
        {
            get { return contactManager; }
        }

        public Bitmap GetScreenshot()
        {
            return null;
        }

        public IAppManager AppManager
        {
            get { return null;}
        }

        public IDaemonManager DaemonManager
        {
            get { return null; }
        }

        public SymbianDeviceInfo DeviceInfo
        {
            get { return deviceInfo; }
        }

        IDeviceInfo IMobileDevice.DeviceInfo
        {
            get { return deviceInfo; }
        }

        public IFileManager FileManager
        {
            get
            {
                // Created on first use and then reused, so the photo, music and video managers all
                // wrap the same FileManager.
                if (fileManager == null)
                    fileManager = new FileManager(this);
                return fileManager;
            }
        }
        public bool IsStorageExists
        {
            // True only when a card is reported and its Total is above zero.
            get { return this.StorageInfos.Card != null && this.StorageInfos.Card.Total > 0; }
        }
        public IVideoManager VideoManager
        {
            get
            {
                if (movieManager == null)
                    movieManager = new MovieManager((FileManager)this.FileManager);
                return movieManager;
            }
        }

        public IMusicManager MusicManager
        {
            get
            {
                if (musicManager == null)
                    musicManager = new MusicManager(this.FileManager);
                return musicManager;
            }
        }

        public IPhotoManager PhotoManager
        {
            get
            {
                if (photoManager == null)
                    photoManager = new PhotoManager((FileManager)this.FileManager);
                return photoManager;
            }
        }

        public IMediaLibManager MediaManager
        {
            get { return null; }
        }

        public ISmsManager SmsManager
        {
            get { return smsManager; }
        }

        public IDataStatistics Statistics
        {
            get
            {
                // Already created by the constructor, so this normally returns that same instance.
                if (statistics == null)
                    statistics = new Statistics(this);
                return statistics;
            }
        }

        public IStorageSpaceInfos StorageInfos
        {
            get { return storageInfo; }
        }

        public ICalendarManager CalendarManager
        {
            get { return null; }
        }

        public IDeviceSettings Settings
        {
            get { return null; }
        }

        public IRingtoneManager RingtoneManager
        {
            // This and the following managers throw NotSupportedException, so callers must not
            // read these properties on this device.
            get { throw new NotSupportedException(); }
        }

        public IBrowserMarkManager BrowserMarkManager
        {
            get { throw new NotSupportedException(); }
        }

        public IBrowserHistoryManager BrowserHistoryManager
        {
            get { throw new NotSupportedException(); }
        }

        public INotesManager NotesManager
        {
            get { throw new NotSupportedException(); }
        }

        public IRecordingManager RecordingManager
        {
            get { throw new NotSupportedException(); }
        }
        public IVoicemailManager VoicemailManager
        {
            get { throw new NotSupportedException(); }
        }
        public IReminderManager ReminderManager
        {
            get { throw new NotSupportedException(); }
        }
        public IAppDocumentManager AppDocumentManager
        {
            get { throw new NotSupportedException(); }
        }
        public IWhatsappManager WhatsappManager
        {
            // These last four throw NotImplementedException instead.
            get { throw new NotImplementedException(); }
        }
        public IWeChatManager WeChatManager
        {
            get { throw new NotImplementedException(); }
        }
        public IAlarmClockManager AlarmManager
        {
            get { throw new NotImplementedException(); }
        }
        public IAppListManager AppListManager
        {
            get { throw new NotImplementedException(); }
        }
        #endregion
    }
}
