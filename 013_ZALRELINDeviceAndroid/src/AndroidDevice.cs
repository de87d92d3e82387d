using System.Drawing;
using PhoneStandIn;
using ZALRELIN.Device.DataEraser;

namespace ZALRELIN.Device.Android
{
    /// <summary>
    /// An Android phone plugged by USB, worked through adb. Its storage is read when it connects.
    /// </summary>
    public class AndroidDevice : IMobileDevice, IWipeManagerProvider
    {
        private readonly AndroidConnection connection;
        private readonly AndroidDeviceInfo deviceInfo;
        private readonly AndroidStorageInfos storageInfos;

        /// <param name="phone">The phone on the USB ports, or null when only adb lists it</param>
        public AndroidDevice(string serial, StandInPhone phone)
        {
            this.connection = new AndroidConnection(serial, phone);
            this.deviceInfo = new AndroidDeviceInfo(connection.DeviceInfo);
            this.storageInfos = new AndroidStorageInfos(serial);
            connection.FinalConnection += OnFinalConnection;
        }

        internal AndroidConnection AndroidConnection
        {
            get { return connection; }
        }

        private void OnFinalConnection(object sender, DeviceConnectionEventArgs e)
        {
            storageInfos.Read(e.Task);
            e.Status = DeviceConnectionStatus.Online;
        }

        public IDeviceConnection Connection { get { return connection; } }
        public DeviceCapacitabilities Capacitabilities { get { return DeviceCapacitabilities.None; } }
        public IDeviceInfo DeviceInfo { get { return deviceInfo; } }
        public IDaemonManager DaemonManager { get { return null; } }
        public IDeviceSettings Settings { get { return null; } }
        public IDataStatistics Statistics { get { return null; } }
        public bool IsStorageExists { get { return true; } }
        public IStorageSpaceInfos StorageInfos { get { return storageInfos; } }
        public IFileManager FileManager { get { return null; } }
        public IContactManager ContactManager { get { return null; } }
        public ISmsManager SmsManager { get { return null; } }
        public IPhotoManager PhotoManager { get { return null; } }
        public IMusicManager MusicManager { get { return null; } }
        public IVideoManager VideoManager { get { return null; } }
        public IAppManager AppManager { get { return null; } }
        public IMediaLibManager MediaManager { get { return null; } }
        public ICallManager CallManager { get { return null; } }
        public ICalendarManager CalendarManager { get { return null; } }
        public IBlockedListManager BlockedListManager { get { return null; } }
        public IAlarmClockManager AlarmManager { get { return null; } }
        public IBrowserMarkManager BrowserMarkManager { get { return null; } }
        public IBrowserHistoryManager BrowserHistoryManager { get { return null; } }
        public INotesManager NotesManager { get { return null; } }
        public IRingtoneManager RingtoneManager { get { return null; } }
        public IRecordingManager RecordingManager { get { return null; } }
        public IVoicemailManager VoicemailManager { get { return null; } }
        public IReminderManager ReminderManager { get { return null; } }
        public IAppDocumentManager AppDocumentManager { get { return null; } }
        public IAppListManager AppListManager { get { return null; } }

        /// <summary>
        /// The eraser of the whole phone (an Android phone has no private-data erase).
        /// </summary>
        public IWipeManager CreateWipeManager(string backupPath)
        {
            return new AndroidWipeDevice(connection.DeviceInfo.PSN);
        }

        public Bitmap GetScreenshot()
        {
            return null;
        }

        public void Dispose()
        {
            connection.Dispose();
        }
    }
}
