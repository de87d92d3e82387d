/*
 * Connection for a virtual device whose data lives in a backup archive. It is built on a
 * BackupBaseInfo holding the path, password and mode, and maps the backup or restore mode to a
 * connection mode. In restore mode, connecting runs the device-info load task and goes online on
 * success. In backup mode, it makes sure the archive's parent folder exists and goes online when
 * no archive exists yet. Disconnecting sets the status offline and flushes the archive, while
 * readiness checks pass only when the archive exists.
 */
using System;
using ZALRELIN.Device.Connection;
using ZALRELIN.Device;
using ZALRELIN.Device.Backup.Archive;
using WUL.Zip;

namespace ZALRELIN.Device.Backup
{
    class Connection : VirtualDeviceConnection
    {
        BackupRestoreMode mode;
        BackupDevice device;

        public Connection(BackupDevice device, String path, String password, BackupRestoreMode mode)
            : base(new BackupBaseInfo(path, password, mode), ConnectionModeFromBackupRestore(mode))
        {
            this.device = device;
            this.mode = mode;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Leaves device unset; the restore branch of DoConnect reads device.DeviceInfo, so that
        /// branch relies on the first constructor.
        /// </summary>
        public Connection(ArchiveInfo archiveInfo, BackupRestoreMode mode)
            : base(new BackupBaseInfo(archiveInfo, mode), ConnectionModeFromBackupRestore(mode))
        {
            this.mode = mode;
        }

        /// <summary>
        /// Static because it is called in the base-constructor argument list, before the instance
        /// exists; any mode other than Backup or Restore maps to Normal.
        /// </summary>
        private static DeviceConnectionMode ConnectionModeFromBackupRestore(BackupRestoreMode mode)
        {
            switch (mode)
            {
                case BackupRestoreMode.Backup:
                    return DeviceConnectionMode.Backup;
                case BackupRestoreMode.Restore:
                    return DeviceConnectionMode.Restore;
                default:
                    return DeviceConnectionMode.Normal;
            }
        }

        public override DeviceConnectPrepareStatus ConnectPrepareCheck()
        {
            if (IsValidatedPath)
            {
                return DeviceConnectPrepareStatus.ReadySuccessed;
            }
            else
            {
                return DeviceConnectPrepareStatus.ReadyFailed;
            }
        }

        protected override Boolean DoConnect(IAsyncTaskExecution parentTask, DeviceConnectionToStatus toStatus, IntPtr wndOwner, ConnectionOptions options)
        {
            DeviceConnectionStatus oldStatus = Status;
            // An already-online connection returns success at once, without raising any connect
            // events.
            if (oldStatus == DeviceConnectionStatus.Online)
            {
                return true;
            }
            Status = DeviceConnectionStatus.Connecting;

            // These first args carry the Connecting status for OnBeginConnected; the finally block
            // builds new args with the final status.
            var connArgs = new DeviceConnectingEventArgs(parentTask, Status, parentTask.IsCancelled);

            OnBeginConnected(connArgs);
            try
            {
                switch (mode)
                {
                    case BackupRestoreMode.Restore:
                        {
                            parentTask.OnStepChanging("LoadInfo", TaskStep.LoadInfo);
                            // Connecting in restore mode succeeds only if loading the device info
                            // from the archive succeeds; that result becomes the return value.
                            var result = parentTask.ExecuteTask(device.DeviceInfo.GetLoadTask(null, null));
                            if (result)
                            {
                                parentTask.OnStepChanging("Finished", TaskStep.Finished);
                                Status = DeviceConnectionStatus.Online;
                            }
                            else
                            {
                                Status = DeviceConnectionStatus.Offline;
                            }
                            return result;
                        }
                    case BackupRestoreMode.Backup:
                        {
                            // Backup mode writes a new archive, so its containing folder is
                            // created first.
                            if (Archive.Parent.Exists ==false)
                            {
                                Archive.Parent.Create();
                            }

                            // Goes online only when the archive does not exist yet; otherwise the
                            // switch breaks and the method returns false.
                            if (Archive.Exists == false)
                            {
                                Status = DeviceConnectionStatus.Online;
                                return true;
                            }
                        }
                        break;
                }

            }
            catch (Exception ex)
            {
                // Any failure leaves the connection offline; the exception is traced, not
                // rethrown, and the method returns false.
                Status = DeviceConnectionStatus.Offline;
                System.Diagnostics.Trace.WriteLine("Connect Backup Error: " + ex.ToString());
            }
            finally
            {
                // Runs on every exit, including the returns inside the switch: OnConnected fires
                // only when the final status is online, OnEndConnected fires each time.
                connArgs = new DeviceConnectingEventArgs(parentTask, Status, parentTask.IsCancelled);

                if (IsOnline)
                {
                    OnConnected(connArgs);
                }
                OnEndConnected(connArgs);
            }

            
            return false;
        }

        protected override bool DoWaitReady(IAsyncTaskExecution task, WaitReadyState expectState, IntPtr wndOwner, ConnectionOptions options)
        {
            // Ready means the archive object is present and reports Exists; expectState does not
            // change the answer.
            return IsValidatedPath;
        }

        protected override Boolean DoDisConnect(IAsyncTaskExecution task, Object userState)
        {
            Status = DeviceConnectionStatus.Offline;
            // The status is already offline before the flush, and OnDisConnected is raised only
            // after the archive has been flushed.
            var arch = this.Archive;
            if (arch != null)
            {
                arch.Flush();
            }

            OnDisConnected(EventArgs.Empty);
            return true;
        }

        

        

        public DeviceConnectionMode ConnectionMode
        {
            get 
            {
                // Same mapping as ConnectionModeFromBackupRestore.
                switch (mode)
                {
                    case BackupRestoreMode.Backup:
                        return DeviceConnectionMode.Backup;
                    case BackupRestoreMode.Restore:
                        return DeviceConnectionMode.Restore;
                    default:
                        return DeviceConnectionMode.Normal;
                }
            }
        }

        internal String Path
        {
            get
            {
                return DeviceInfo.Path;
            }
        }
        

        /// <summary>
        /// Hides the base DeviceInfo with a typed view; both constructors pass a BackupBaseInfo to
        /// the base constructor, which this cast expects.
        /// </summary>
        public new BackupBaseInfo DeviceInfo
        {
            get 
            {
                return (BackupBaseInfo)base.DeviceInfo;
            }
        }

        public ArchiveInfo Archive
        {
            get
            {
                return this.DeviceInfo.Archive;
            }
        }

        internal bool IsValidatedPath
        {
            get
            {
                // Checks for null before asking Exists, so an absent archive reads as not
                // validated instead of throwing.
                return this.Archive != null && this.Archive.Exists;
            }
        }
    }
}
