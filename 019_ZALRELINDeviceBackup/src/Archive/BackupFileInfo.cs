/*
 * Represents one backup file on disk and opens it as a backup device only when asked. The device
 * is built on the first read of Device, using the stored mode and key. If no key was given, the
 * key is resolved from configuration at that moment: the default key when backup encryption is on,
 * otherwise empty. Delete tears down any opened device before base.Delete runs.
 */
using System;
using System.Security.Cryptography;
using System.Security;
using WUL.Zip;
using ZALRELIN.Device.Backup.Archive.ArchiveCatalogStruct;
using ZALRELIN.Device.Backup.Archive;
using ZALRELIN.Common;
using ZALRELIN.Device;
using ZALRELIN.Device.Common;

namespace ZALRELIN.Device.Backup.Archive
{
    public class BackupFileInfo : MutableFileInfo, IBackupFileInfo, IFileSystemInfoName, IFileSystemInfoTime, IFileSystemInfoExists, IFileSystemInfoLength, IFileSystemInfoDeletion
    {
        private BackupDevice device;
        private BackupRestoreMode mode;
        String encryptKey;
        public BackupFileInfo(String filePath, BackupRestoreMode mode, String encryptKey)
            : base(filePath)
        {
            this.mode = mode;
            this.encryptKey = encryptKey;
        }

        public String FilePath
        {
            get
            {
                return FullName;
            }
        }

        public override void Delete()
        {
            // Only a device opened through Device needs teardown: disconnect, delete its archive,
            // dispose, then clear the field so a later Device read builds a new one.
            if (device != null)
            {
                device.DisConnect();

                device.Archive.Delete();
                device.Dispose();
                device = null;
            }
            base.Delete();
        }

        public IMobileDevice Device
        {
            get 
            {
                if (device == null)
                {
                    // The key is written back to the field, so later reads reuse the configuration
                    // value resolved here.
                    if (String.IsNullOrEmpty(encryptKey))
                    {
                        this.encryptKey = ZALRELIN.Configuration.BaseConfig.Instance.Backup.IsEncryptBackupFile
                        ? ZALRELIN.Configuration.BaseConfig.Instance.System.DefaultEncryptKey : String.Empty;
                    }
                    device = new BackupDevice(fileInfo.FullName, encryptKey, mode);
                }
                return device;
            }
        }
        
        public bool IsEncryption
        {
            get 
            {
                return true;
            }
        }
    }
}
