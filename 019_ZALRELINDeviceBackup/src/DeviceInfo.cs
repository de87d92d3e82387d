/*
 * Holds a backup's device description: the plist fields inherited from DeviceInfoContent plus a
 * free-form key/value dictionary, linked to a BackupBaseInfo supplied by the connection. Load
 * reads DeviceInfo.list from the archive on an AsyncTask, fills the fields and the dictionary,
 * copies display name, manufacturer, model and brand back into the base info, and raises Loaded.
 * Save stamps LastWriteTime and writes the inherited fields through the device's FileManager. The
 * time set at construction acts as a marker: until a load or save replaces it, AddedTime and
 * ModifiedTime report the base info's values instead.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using ZALRELIN.Serialization;
using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup
{
    internal class DeviceInfo : DeviceInfoContent, IDeviceInfo, IMobileReadSync, IMobileAssignable, IMobileWriteSync, IBackupDeviceInfo, IBackupDeviceBaseInfo
    {
        private const string DeviceInfoListFileName = "DeviceInfo.list";
        private BackupDevice device;
        private BackupBaseInfo baseInfo;
        /// <summary>
        /// Copy of the construction time, used only as the "not yet replaced" marker in AddedTime
        /// and ModifiedTime.
        /// </summary>
        private DateTime addedTime;
        /// <summary>
        /// Replaced wholesale on load, and cleared then refilled by Assign.
        /// </summary>
        protected DeviceInfoDictionary dict = new DeviceInfoDictionary();

        public DeviceInfo(BackupDevice device, BackupBaseInfo baseInfo)
        {
            this.device = device;
            this.baseInfo = baseInfo;
            this.Model = string.Empty;
            this.Manufacturer = string.Empty;
            // All three get the same DateTime.Now value, so the equality checks in AddedTime and
            // ModifiedTime can tell untouched times apart.
            this.LastWriteTime = this.CreationTime = this.addedTime = DateTime.Now;
        }

        public void LoadBaseInfo(IDeviceBaseInfo baseInfo)
        {
        }

        /// <summary>
        /// Copies each listed field from any IDeviceInfo; other objects are ignored. OSVersionCode
        /// goes through the Version property, so a source version 10.3.1 is stored as "10.3". The
        /// platform is written to the base property because this class's OSPlatform setter discards
        /// values.
        /// </summary>
        public virtual void Assign(object src)
        {
            var source = src as IDeviceInfo;

            if (source != null)
            {
                this.DisplayName = source.DisplayName;
                this.CustomName = source.CustomName;
                this.Manufacturer = source.Manufacturer;
                this.Brand = source.Brand;
                this.Model = source.Model;
                this.Carrier = source.Carrier;
                this.PhoneNumber = source.PhoneNumber;
                this.SerialNumber = source.SerialNumber;
                this.WiFiAddress = source.WiFiAddress;
                this.IMEI = source.IMEI;
                this.IMSI = source.IMSI;
                base.OSPlatform = source.OSPlatform;
                this.OSVersion = source.OSVersion;
                this.OSVersionCode = source.OSVersionCode;
                this.FirmwareVersion = source.FirmwareVersion;
                this.ScreenSize = source.ScreenSize;
                this.Language = source.Language;
                this.Country = source.Country;
                this.Baseband = source.Baseband;
                this.Bootloader = source.Bootloader;
                this.BatteryLevel = source.BatteryLevel;
                this.HasRoot = source.HasRoot;
                this.TimeZone = source.TimeZone;
                this.Locale = source.Locale;

                // Cleared first so that keys missing from the source do not survive from earlier
                // data.
                this.dict.Clear();

                foreach (KeyValuePair<string, object> pair in source.DeviceInfoDict)
                {
                    this.dict[pair.Key] = pair.Value;
                }
            }
        }

        public IDeviceInfoDictionary DeviceInfoDict
        {
            get { return this.dict; }
        }

        public BatteryStatus BatteryStatus
        {
            get;
            private set;
        }

        /// <summary>
        /// Hides the string field behind a Version view. Reading parses the stored text, so a null
        /// or malformed value throws. Writing keeps only major and minor, e.g. 12.4.1 is stored as
        /// "12.4", and writing null throws.
        /// </summary>
        public new Version OSVersionCode
        {
            get
            {
                return new Version(base.OSVersionCode);
            }

            set
            {
                base.OSVersionCode = value.ToString(2);
            }
        }

        public IAsyncTask Load(SyncCompletedHandler callback, object userState)
        {
            var task = this.GetLoadTask(callback, userState);

            task.Start();

            return task;
        }

        /// <summary>
        /// Returns the task without starting it, so the caller decides when it runs; Load is this
        /// call followed by Start.
        /// </summary>
        public AsyncTask GetLoadTask(SyncCompletedHandler callback, object userState)
        {
            var task = new AsyncTask(new AsyncTaskWorkCallback(this.OnLoadWork), null, callback, userState);

            return task;
        }

        /// <summary>
        /// Runs on the task. When DeviceInfo.list exists, the dictionary is rebuilt from the parsed
        /// plist and the serializer fills only the DeviceInfoContent members of this object.
        /// Otherwise the state becomes NotExists and nothing else changes. The outcome is both
        /// passed to the Loaded event and returned to the task.
        /// </summary>
        private bool OnLoadWork(AsyncTask task, object userState)
        {
            var fileInfo = this.device.Archive.GetFileInfo(DeviceInfoListFileName);

            if (fileInfo.Exists)
            {
                using (Stream stream = fileInfo.OpenRead())
                {
                    NSDictionary content = NSDictionary.FromStream(stream);

                    this.dict = new DeviceInfoDictionary((Dictionary<string, object>)content);

                    var serializer = new PListSerializer();
                    serializer.Deserialize(content, this, typeof(DeviceInfoContent));
                }

                // The four summary fields are pushed between BeginUpdate and EndUpdate, with
                // EndUpdate in finally, so the base info is not left mid-update if a setter
                // throws.
                this.baseInfo.BeginUpdate();

                try
                {
                    this.baseInfo.DisplayName = this.DisplayName;
                    this.baseInfo.Manufacturer = this.Manufacturer;
                    this.baseInfo.Model = this.Model;
                    this.baseInfo.Brand = this.Brand;
                }
                finally
                {
                    this.baseInfo.EndUpdate();
                }

                this.SyncState = SyncState.Loaded;
            }
            else
            {
                this.SyncState = SyncState.NotExists;
            }

            bool loaded = this.SyncState == SyncState.Loaded;

            this.OnLoad(task.GetCompletedEventArgs(loaded));

            return loaded;
        }

        private void OnLoad(SyncCompletedEventArgs e)
        {
            SyncCompletedHandler handler = this.Loaded;

            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void OnChanged(EventArgs e)
        {
            EventHandler handler = this.Changed;

            if (handler != null)
            {
                handler(this, e);
            }
        }

        public IAsyncTask Save(SyncCompletedHandler callback, object userState)
        {
            var task = new AsyncTask(new AsyncTaskWorkCallback(this.OnSaveWork), null, callback, userState);

            task.Start();

            return task;
        }

        /// <summary>
        /// Stamps LastWriteTime before writing, so ModifiedTime switches to this object's own time.
        /// Any exception is traced and turned into a false result instead of escaping the task.
        /// </summary>
        private bool OnSaveWork(AsyncTask task, object userState)
        {
            try
            {
                this.LastWriteTime = DateTime.Now;

                return this.device.FileManager.SavePList(DeviceInfoListFileName, typeof(DeviceInfoContent), this);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Save DeviceInfo Error: " + ex.Message);
                return false;
            }
        }

        public SyncState SyncState
        {
            get;
            private set;
        }

        /// <summary>
        /// Nothing in this class assigns it, so it stays 0.
        /// </summary>
        public int SyncVersion
        {
            get;
            private set;
        }

        /// <summary>
        /// Exposes the platform actually held in the plist fields, which the OSPlatform member
        /// below hides.
        /// </summary>
        public MobilePlatformID OriginalOSPlatform
        {
            get { return base.OSPlatform; }
            set { base.OSPlatform = value; }
        }

        /// <summary>
        /// Always reports Backup and drops assignments, so callers see a backup whatever platform
        /// the source device had.
        /// </summary>
        public new MobilePlatformID OSPlatform
        {
            get { return MobilePlatformID.Backup; }
            set { }
        }

        public MobileSyncSupports SyncSupports
        {
            get { return MobileSyncSupports.Read | MobileSyncSupports.Write; }
        }

        public event SyncCompletedHandler Loaded;

        public event EventHandler Changed;

        /// <summary>
        /// Subscriptions are accepted and discarded, and this class raises no battery
        /// notifications.
        /// </summary>
        public event BatteryNotifyEventHandler BatteryNotification
        {
            add { }
            remove { }
        }

        public string Path
        {
            get { return this.baseInfo.Path; }
            set { this.baseInfo.Path = value; }
        }

        /// <summary>
        /// If CreationTime still equals the construction marker, nothing loaded replaced it, so the
        /// base info's added time is used. Example: built at time T with no file loaded,
        /// CreationTime is T and the base info's time is returned.
        /// </summary>
        public DateTime AddedTime
        {
            get
            {
                DateTime time = this.CreationTime;

                if (time == this.addedTime)
                {
                    time = this.baseInfo.AddedTime;
                }

                return time;
            }
        }

        /// <summary>
        /// Same fallback as AddedTime, but a save also replaces LastWriteTime, and after that this
        /// object's own time is returned.
        /// </summary>
        public DateTime ModifiedTime
        {
            get
            {
                DateTime time = this.LastWriteTime;

                if (time == this.addedTime)
                {
                    time = this.baseInfo.ModifiedTime;
                }

                return time;
            }
        }

        /// <summary>
        /// Deletion is delegated entirely to the base info.
        /// </summary>
        public void Delete()
        {
            this.baseInfo.Delete();
        }
    }
}
