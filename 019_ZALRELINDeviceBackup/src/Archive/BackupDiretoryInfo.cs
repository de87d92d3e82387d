/*
 * Wraps one backup folder on disk and lists the backup files in it. GetFiles searches only the
 * folder's top level for entries matching the pattern. It wraps each match in a BackupFileInfo in
 * restore mode, passing the given key through unchanged. A missing folder yields an empty array.
 * An error during listing is logged, and the files already collected are still returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using ZALRELIN.Device.Backup.Archive.ArchiveCatalogStruct;
using ZALRELIN.Common;

namespace ZALRELIN.Device.Backup.Archive
{
    public class BackupDiretoryInfo
    {
        /// <summary>
        /// Search pattern handed to Directory.GetFiles; subfolders are not searched.
        /// </summary>
        private string filePatternName = "*.bak";
        private string filePath = "";
        public BackupDiretoryInfo(string backupPath)
        {
            filePath = backupPath;
        }

        public BackupFileInfo[] GetFiles(String encryptKey)
        {
            var lst = new List<BackupFileInfo>();
            if (Directory.Exists(filePath))
            {
                try
                {
                    String[] files = Directory.GetFiles(filePath, filePatternName);
                    if (files.Length > 0)
                    {
                        foreach (String file in files)
                        {
                            var info = new BackupFileInfo(file, BackupRestoreMode.Restore, encryptKey);
                            lst.Add(info);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged and not rethrown, so callers get an array back
                    // instead of an exception from listing.
                    Loger.Write(ex);
                }
            }

            return lst.ToArray();
        }

        public string Name
        {
            get
            {
                return Path.GetFileName(filePath);
            }
        }

        public string FilePath
        {
            get
            {
                return filePath;
            }
        }

        public DateTime CreationTime
        {
            get
            {
                return System.IO.Directory.GetCreationTime(filePath);
            }
        }
    }

  

}
