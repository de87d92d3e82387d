/*
 * Wraps a device connection as an IMobileDevice whose data comes from the scan and recovery
 * routines in InteropBroken. The constructor builds a BrokenConnection from the incoming
 * connection's USB device info. It registers this object as that connection's IMobileDevice
 * service, adds a lazy IWhatsappManager factory, and then releases native DB recovery state.
 * GetScanDBTask initialises that state again from the DB config file before each database scan
 * task is built. Data managers are created on first access, receive this device, and are cached.
 * Fixed paths under the app data folder hold the saved SD scan path and the scan result databases.
 */
using System;
using System.Drawing;
using System.IO;
using Microsoft.Win32;

using ZALRELIN.Common;
using ZALRELIN.Configuration;
using ZALRELIN.Service;
using ZALRELIN.Resources;
using ZALRELIN.Device;
using ZALRELIN.Device.Android.Broken.Interop;
using ZALRELIN.Device.Management;
using ZALRELIN.IO;
using ZALRELIN.Device.Android.Broken.Recovery;

namespace ZALRELIN.Device.Android.Broken {
    internal class BrokenDevice : IMobileDevice, IDisposable
    {
        /// <summary>
        /// In-memory copy of the saved scan path. The getter overwrites it from disk whenever the
        /// file exists.
        /// </summary>
        private string scanSavePath = String.Empty;
        /// <summary>
        /// Guards lazy creation of FetchManager and ScanSDTask only. The other manager properties
        /// create their instances without taking this lock.
        /// </summary>
        private object lockObj = new object();
        private ZALRELIN.Device.Android.Broken.Recovery.ScanSDFileTask scanSDTask;
        /// <summary>
        /// Flags accumulated by AddScanfileType. They are read only at the moment a new
        /// ScanSDFileTask is created.
        /// </summary>
        private RawFileScanType scanfileType;
        private BrushDeviceInfo brushDeviceInfo;
        private GetPhoneDBTask getPhoneDBtask;
        private BrokenConnection connection;
        private PhotoManager photoManager;
        private MusicManager musicManager;
        private VideoManager videoManager;
        private AppDocumentManager appDocumentManager;
        private ContactManager contactManager;
        private CallManager calllogManager;
        private SMSManager smsManager;
        private WhatsappManager whatsappManager;
        private StorageSpaceInfos storageSpaceInfos;

        /// <summary>
        /// The cast requires the incoming connection's DeviceInfo to be a USBDeviceBaseInfo; any
        /// other type throws InvalidCastException here. The incoming connection supplies only that
        /// info, and all later calls go through the new BrokenConnection.
        /// </summary>
        public BrokenDevice(IDeviceConnection connection) {
            // create connection
            this.connection = new ZALRELIN.Device.Android.Broken.BrokenConnection((ZALRELIN.Device.USBDeviceBaseInfo)connection.DeviceInfo);
            // replace the IMobileDevice service
            this.connection.RemoveService(typeof(IMobileDevice));
            // Removal comes first so that this object, not a previously registered device, is the
            // one resolved for IMobileDevice on this connection.
            this.connection.AddService(typeof(IMobileDevice), this);
            // Registered as a factory, so the WhatsappManager is built only when the service is
            // first resolved, through the same cached property.
            this.connection.AddService<IWhatsappManager>( () => { return this.WhatsappManager; });

            // Built from the new connection's info and returned by DeviceInfo.
            deviceinfo = new DeviceInfo(this.connection.DeviceInfo);
            // Native DB recovery state is released on construction. GetScanDBTask initialises it
            // again before any database scan.
            InteropBroken.UnInitDBRecovery();
        }

        public void Dispose() {

        }

        #region IMobileDevice 成员
        public IDeviceInfo DeviceInfo {
            get {
                return this.deviceinfo;
            }
        }

        IDeviceConnection IMobileDevice.Connection
        {
            get { return this.Connection; }
        }

        public IDeviceConnection Connection {
            get {
                return this.connection;
            }
        }

        /// <summary>
        /// Fixed flags that do not depend on the connected hardware.
        /// </summary>
        public DeviceCapacitabilities Capacitabilities {
            get {
                return DeviceCapacitabilities.StorageCard | DeviceCapacitabilities.Contacts |
                    DeviceCapacitabilities.Messages | DeviceCapacitabilities.Multimedia | DeviceCapacitabilities.Whatsapp;
            }
        }

        public IFileManager FileManager {
            get {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Always true, without querying the device.
        /// </summary>
        public bool IsStorageExists {
            get {
                return true;
            }
        }

        public IDaemonManager DaemonManager {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Get or set the device's settings information
        /// </summary>
        public IDeviceSettings Settings
        {
            get { throw new NotImplementedException(); }
        }
        /// <summary>
        /// Get the device's data statistics information
        /// </summary>
        public IDataStatistics Statistics
        {
            get { return null; }
        }

        /// <summary>
        /// Get the device's storage space information
        /// </summary>
        public IStorageSpaceInfos StorageInfos
        {
            get {
                if (storageSpaceInfos == null)
                {
                    storageSpaceInfos = new StorageSpaceInfos(this);
                }
                return storageSpaceInfos;
            }
        }

        /// <summary>
        /// Each manager property here creates its manager on first read, passing this device, and
        /// returns the same instance afterwards. These are not guarded by lockObj.
        /// </summary>
        public ContactManager ContactManager {
            get {
                if (this.contactManager == null)
                    this.contactManager = new ContactManager(this);
                return this.contactManager;
            }
        }
        /// <summary>
        /// Explicit interface members return the same cached instances as the concretely typed
        /// public properties.
        /// </summary>
        IContactManager IMobileDevice.ContactManager
        {
            get { return this.ContactManager; }
        }

        public ISmsManager SmsManager {
            get {
                if (this.smsManager == null)
                    this.smsManager = new SMSManager(this);
                return this.smsManager;
            }
        }

        IPhotoManager IMobileDevice.PhotoManager
        {
            get { return this.PhotoManager; }
        }
        public PhotoManager PhotoManager {
            get {
                if (this.photoManager == null)
                    this.photoManager = new PhotoManager(this);
                return this.photoManager;
            }
        }


        IMusicManager IMobileDevice.MusicManager
        {
            get { return this.MusicManager; }
        }
        public MusicManager MusicManager {
            get {
                if (musicManager == null)
                    musicManager = new MusicManager(this);
                return musicManager;
            }
        }


        IVideoManager IMobileDevice.VideoManager
        {
            get { return this.VideoManager; }
        }
        public VideoManager VideoManager {
            get {
                if (videoManager == null)
                    videoManager = new VideoManager(this);
                return videoManager;
            }
        }

        public IAppManager AppManager {
            get {
                throw new NotImplementedException();
            }
        }

        public IMediaLibManager MediaManager
        {
            get { throw new NotImplementedException(); }
        }
        public ICallManager CallManager {
            get {
                if (calllogManager == null) {
                    calllogManager = new CallManager(this);
                }
                return calllogManager;
            }
        }

        public IBlockedListManager BlockedListManager
        {
            get { throw new NotImplementedException(); }
        }

        public ICalendarManager CalendarManager {
            get {
                throw new NotImplementedException();
            }
        }

        public IAlarmClockManager AlarmManager {
            get {
                throw new NotImplementedException();
            }
        }

        public IBrowserMarkManager BrowserMarkManager {
            get {
                throw new NotImplementedException();
            }
        }

        public IBrowserHistoryManager BrowserHistoryManager {
            get {
                throw new NotImplementedException();
            }
        }

        public INotesManager NotesManager {
            get {
                throw new NotImplementedException();
            }
        }

        public IRingtoneManager RingtoneManager {
            get {
                throw new NotImplementedException();
            }
        }

        public IRecordingManager RecordingManager {
            get {
                throw new NotImplementedException();
            }
        }

        public IVoicemailManager VoicemailManager {
            get {
                throw new NotImplementedException();
            }
        }

        public IReminderManager ReminderManager
        {
            get { throw new NotImplementedException(); }
        }
        IAppDocumentManager IMobileDevice.AppDocumentManager
        {
            get { return this.AppDocumentManager; }
        }
        public AppDocumentManager AppDocumentManager {
            get {
                if (appDocumentManager == null) {
                    appDocumentManager = new AppDocumentManager(this);
                }
                return appDocumentManager;
            }
        }

        public IWhatsappManager WhatsappManager {
            get {
                if (this.whatsappManager == null)
                    this.whatsappManager = new WhatsappManager(this);
                return this.whatsappManager;
            }
        }

        public IWeChatManager WeChatManager
        {
            get { throw new NotImplementedException(); }
        }

        public IAppListManager AppListManager
        {
            get { throw new NotImplementedException(); }
        }

        public Bitmap GetScreenshot() {
            throw new NotImplementedException();
        }
        #endregion

        ZALRELIN.Device.DeviceInfo deviceinfo;

        /// <summary>
        /// 存放扫描SDCard的路径信息文件
        /// </summary>
        internal string ScanSavePath
        {
            // Reads the file on every get, so a value written by an earlier run is picked up. If
            // the file is missing, the last value set in this session, or the initial empty
            // string, is returned.
            get
            {
                string filepath = Path.Combine(BaseConfig.MyAppDataPath, "ScanSDCardPathInfo");
                if (File.Exists(filepath))
                {
                    scanSavePath = File.ReadAllText(filepath);
                }
                return scanSavePath;
            }
            set
            {
                // Writes the whole value to the file, replacing its previous contents. File I/O
                // exceptions, such as a missing app data directory, propagate to the caller.
                scanSavePath = value;
                string filepath = Path.Combine(BaseConfig.MyAppDataPath, "ScanSDCardPathInfo");
                File.WriteAllText(filepath, scanSavePath);
            }
        }

        ZALRELIN.Device.Android.Broken.Recovery.FetchFileManager fetchManager;

        internal ZALRELIN.Device.Android.Broken.Recovery.FetchFileManager FetchManager {
            get
            {
                // Locked so that concurrent callers share one FetchFileManager, which holds the
                // per-file fetch dictionaries and the native callback.
                lock (lockObj)
                {
                    if (fetchManager == null)
                    {
                        fetchManager = new ZALRELIN.Device.Android.Broken.Recovery.FetchFileManager(this);
                    }
                }
                return fetchManager;
            }
        }

        internal string DBCacheResourcePath
        {
            get
            {
                // Resolves to the app data folder, then DBCache, then Resource.
                return Path.Combine(Path.Combine(BaseConfig.MyAppDataPath, "DBCache"), "Resource");
            }
        }
        internal string ScanResultDBPath
        {
            get
            {
                // Root for scan result databases under DBCache. The properties below each add a
                // subfolder and a file name.
                return Path.Combine(Path.Combine(BaseConfig.MyAppDataPath, "DBCache"), "ScanResult");
            }
        }
        internal string ScanContactDBPath
        {
            get
            {
                return Path.Combine(Path.Combine(ScanResultDBPath, "Contact"), "contacts2.db");
            }
        }
        internal string ScanCallsDBPath
        {
            get
            {
                // The contacts and call databases share the Contact subfolder, while logs.db sits
                // in CallLog.
                return Path.Combine(Path.Combine(ScanResultDBPath, "Contact"), "calllog.db");
            }
        }

        internal string ScanLogsDBPath
        {
            get
            {
                return Path.Combine(Path.Combine(ScanResultDBPath, "CallLog"), "logs.db");
            }
        }

        internal string ScanSMSDBPath
        {
            get
            {
                return Path.Combine(Path.Combine(ScanResultDBPath, "SMS"), "mmssms.db");
            }
        }

        internal string ScanWhatsAppDBPath
        {
            get
            {
                return Path.Combine(Path.Combine(ScanResultDBPath, "WhatsApp"), "msgstore.db");
            }
        }
        

        /// <summary>
        /// The scan task captures the file types present at its first creation. Types added later
        /// with AddScanfileType do not reach a task that already exists. A cancelled scan is
        /// replaced by a new one.
        /// </summary>
        internal ScanSDFileTask ScanSDTask {
            get {
                lock (lockObj) {
                    // Checked under lockObj, so several callers that see a cancelled task get a
                    // single replacement.
                    if (scanSDTask == null || scanSDTask.IsCancelled) {
                        scanSDTask = new ScanSDFileTask(this, scanfileType);
                    }
                }
                return scanSDTask;
            }
        }

        /// <summary>
        /// Bitwise OR, so adding a flag that is already present leaves the set unchanged.
        /// </summary>
        internal void AddScanfileType(RawFileScanType newType) {
            this.scanfileType |= newType;
        }

        internal AsyncTask GetScanDBTask(DBScanType scanType)
        {
            // Initialisation runs on every call, before either task type is created. It pairs with
            // the UnInitDBRecovery call in the constructor.
            InteropBroken.InitDBRecovery(UpdateConfigerDBTask.DBConfigFile);
            // WhatsApp scans get their own task class; every other DBScanType goes to ScanDBTask.
            if (scanType != DBScanType.WhatsApp)
            {
                ScanDBTask task = new ScanDBTask(this, scanType);
                return task;
            }
            else
            {
                ScanWhatsAppDBTask task = new ScanWhatsAppDBTask(this, scanType);
                return task;
            }
        }
        
        /// <summary>
        /// Plain storage. Nothing in this class assigns it, so it stays null until a caller sets
        /// one.
        /// </summary>
        internal BrushDeviceInfo BrushDeviceInfo {
            get { return brushDeviceInfo; }
            set { brushDeviceInfo = value; }
        }

        internal GetPhoneDBTask LoadPhoneDBtask
        {
            get
            {
                // Created once and reused, without locking.
                if (getPhoneDBtask == null)
                {
                    getPhoneDBtask = new GetPhoneDBTask(this);
                }
                return getPhoneDBtask;
            }
        }
    }
}
