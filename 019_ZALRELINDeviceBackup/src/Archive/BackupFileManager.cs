/*
 * Entry points for finding backup files and creating backup devices. The listing methods build
 * BackupDiretoryInfo objects, either from the configured backup directories or from given paths,
 * and concatenate their files, all wrapped in restore mode. The creation methods name a new file
 * from a display name plus a timestamp and place it in the configured latest directory. They
 * return either a BackupFileInfo in backup mode or a BackupDevice on which connecting has been
 * begun. When no key is passed, the key is the configured default key if backup encryption is
 * enabled, else empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZALRELIN.Device.Backup.Archive.ArchiveCatalogStruct;
using ZALRELIN.Common;
using System.IO;
using WUL.Zip;
using ZALRELIN.Device;
using ZALRELIN.Configuration;
using ZALRELIN.Device.Connection;

namespace ZALRELIN.Device.Backup.Archive
{
    public static class BackupFileManager
    {
        public static BackupDiretoryInfo[] GetDirectories()
        {
            var dirs = new List<BackupDiretoryInfo>();
            String[] lstBakDir = BaseConfig.Instance.Backup.BackupDirectories;
            foreach (var item in lstBakDir)
            {
                dirs.Add(new BackupDiretoryInfo(item));
            }
            return dirs.ToArray();
        }

        public static IBackupFileInfo[] GetFiles()
        {
            var lst = new List<IBackupFileInfo>();
            foreach (var dir in GetDirectories())
            {
                // An empty key here means each file's key is resolved from configuration when its
                // Device is first read.
                lst.AddRange(dir.GetFiles(String.Empty));
            }
            return lst.ToArray();
        }

        public static IBackupFileInfo[] GetDefaultFiles(String encryptKey)
        {
            var lst = new List<IBackupFileInfo>();
            foreach (var dir in GetDirectories())
            {
                // Unlike GetFiles(), every file found gets the caller's key.
                lst.AddRange(dir.GetFiles(encryptKey));
            }
            return lst.ToArray();
        }

        public static IBackupFileInfo[] GetFiles(String diretory, String encryptKey = "")
        {
            var info = new BackupDiretoryInfo(diretory);
            return info.GetFiles(encryptKey);
        }

        public static IBackupFileInfo[] GetFiles(String[] diretories, String encryptKey = "")
        {
            List<IBackupFileInfo> lst = new List<IBackupFileInfo>();
            foreach (String directory in diretories)
            {
                // Each directory is listed on its own, so a missing or unreadable one adds nothing
                // and the rest are still collected.
                IBackupFileInfo[] lstBackupFile = GetFiles(directory, encryptKey);
                if (lstBackupFile != null)
                {
                    lst.AddRange(lstBackupFile);
                }
            }           

            return lst.ToArray();
        }

        public static IBackupFileInfo GetFile(String filePath)
        {
            return new BackupFileInfo(filePath, BackupRestoreMode.Restore, String.Empty);
        }

        public static IBackupFileInfo GetFile(String filePath, String encryptKey)
        {
            return new BackupFileInfo(filePath, BackupRestoreMode.Restore, encryptKey);
        }

        /// <summary>
        /// 根据设备创建一个备份文件
        /// </summary>
        /// <param name="sourceDevice">设备</param>
        /// <returns>备份文件信息</returns>
        public static IBackupFileInfo CreateBackupFileInfo(IMobileDevice sourceDevice)
        {
            string path = GetBackupFilePath(sourceDevice);

            // Created with an empty key; BackupFileInfo.Device later supplies the configured key
            // when the device is first built.
            BackupFileInfo handle = new BackupFileInfo(path, BackupRestoreMode.Backup,string.Empty);
            
            return handle;
        }

        public static IMobileDevice CreateDevice(IMobileDevice sourceDevice)
        {
            var encryptKey = BaseConfig.Instance.Backup.IsEncryptBackupFile
                ? BaseConfig.Instance.System.DefaultEncryptKey : String.Empty;
            return CreateDevice(sourceDevice, encryptKey);
        }

        public static IMobileDevice CreateDevice(IMobileDevice sourceDevice, String encryptKey)
        {
            var ret = new BackupDevice(GetBackupFilePath(sourceDevice), encryptKey, BackupRestoreMode.Backup);
            // Connecting is begun with a null callback and state before the device is returned to
            // the caller.
            DeviceConnectionHelper.BeginConnect(ret.Connection, null, null);
            return ret;
        }

        public static IMobileDevice CreateDevice(String path, String password, BackupRestoreMode mode)
        {
            // Builds the device only; unlike the other overloads, no connect is begun here.
            return new BackupDevice(path, password, mode);
        }

        /// <summary>
        /// 使用显示名称创建备份设备对象
        /// </summary>
        public static IMobileDevice CreateDevice(string displayName)
        {
            // The name is the display name, an underscore, local time as yyyyMMdd_HHmmss in
            // 24-hour form (2:05:09 pm ends in _140509) and .bak; characters treated as invalid
            // are then replaced.
            string backupfilename = displayName + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".bak";
            string filepath = Path.Combine(BaseConfig.Instance.Backup.LastestDirectory, CheckCorrectFileName(backupfilename));

            var encryptKey = BaseConfig.Instance.Backup.IsEncryptBackupFile
                ? BaseConfig.Instance.System.DefaultEncryptKey : String.Empty;

            var backup = new BackupDevice(filepath, encryptKey, BackupRestoreMode.Backup);
            DeviceConnectionHelper.BeginConnect(backup.Connection, null, null);
            return backup;
        }

        public static string GetBackupFilePath(IMobileDevice sourceDevice)
        {
            // Same naming rule as CreateDevice(string), but using the source device's display
            // name.
            string backupfilename = sourceDevice.DeviceInfo.DisplayName + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".bak";

            return Path.Combine(BaseConfig.Instance.Backup.LastestDirectory, CheckCorrectFileName(backupfilename));
        }


        private static String CheckCorrectFileName(String fileName)
        {
            // Passes the name to PathUtils with a space as the replacement character for
            // characters it treats as invalid in file names.
            return PathUtils.ReplaceFileNameInvalidChars(fileName, ' ');
        }

    }
}
