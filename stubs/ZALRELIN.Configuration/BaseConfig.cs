// Replacement for the outside ZALRELIN.Configuration.BaseConfig: the product's INI settings file with the sections the device libraries read.
using System;
using System.IO;
using System.Linq;
using ZALRELIN.Common;

namespace ZALRELIN.Configuration
{
    public class BaseConfig : IniConfig
    {
        /// <summary>
        /// Application data folder; a derived config may point it elsewhere before or after construction.
        /// </summary>
        protected static string myAppDataPath;

        private readonly SystemSection system;
        private readonly DriversSection drivers;
        private readonly LoggerSection logger;
        private readonly BackupSection backup;
        private readonly WorkingDirectorySection workingDirectory;

        public BaseConfig(string fileName, int productId, string productShortName, string productFullName)
            : base(fileName)
        {
            system = new SystemSection(this, productId);
            drivers = new DriversSection(this);
            logger = new LoggerSection(this);
            backup = new BackupSection(this);
            workingDirectory = new WorkingDirectorySection(this);
            Instance = this;
        }

        /// <summary>
        /// The config made last; the device libraries read their settings through it.
        /// </summary>
        public static BaseConfig Instance { get; private set; }

        /// <summary>
        /// Per-user data folder (AppData/Syromex unless a derived config changed it).
        /// </summary>
        public static string MyAppDataPath
        {
            get
            {
                return myAppDataPath ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Syromex");
            }
        }

        /// <summary>
        /// The program's folder, ending with a separator.
        /// </summary>
        public static string AppPath
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        /// <summary>
        /// Folder of the settings file.
        /// </summary>
        public string ConfigDir
        {
            get { return Path.GetDirectoryName(Path.GetFullPath(FileName)); }
        }

        public SystemSection System
        {
            get { return system; }
        }

        public DriversSection Drivers
        {
            get { return drivers; }
        }

        public LoggerSection Logger
        {
            get { return logger; }
        }

        public BackupSection Backup
        {
            get { return backup; }
        }

        public WorkingDirectorySection WorkingDirectory
        {
            get { return workingDirectory; }
        }

        public class SystemSection : ConfigSection
        {
            private readonly int defaultProductId;

            public SystemSection(BaseConfig config, int defaultProductId)
                : base(config, "System")
            {
                this.defaultProductId = defaultProductId;
            }

            public int ProductId
            {
                get { return ReadInt("ProductId", defaultProductId); }
            }

            /// <summary>
            /// Key for encrypted backup archives; empty unless set.
            /// </summary>
            public string DefaultEncryptKey
            {
                get { return ReadValue("DefaultEncryptKey", string.Empty); }
            }
        }

        public class DriversSection : ConfigSection
        {
            public DriversSection(BaseConfig config)
                : base(config, "Drivers")
            {
            }

            public string DriversPath
            {
                get { return Path.Combine(MyAppDataPath, "Drivers"); }
            }

            /// <summary>
            /// The adb executable; the stand-in adb server beside the program unless the file names another.
            /// </summary>
            public string ADBPath
            {
                get { return ReadValue("ADBPath", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AdbServer", ExecutableName("adb"))); }
            }

            public string FastbootPath
            {
                get { return ReadValue("FastbootPath", Path.Combine(DriversPath, ExecutableName("fastboot"))); }
            }

            private static string ExecutableName(string name)
            {
                return OSUtils.IsWindows ? name + ".exe" : name;
            }
        }

        public class LoggerSection : ConfigSection
        {
            public LoggerSection(BaseConfig config)
                : base(config, "Logger")
            {
            }

            /// <summary>
            /// Whether the adb client logs every request and answer.
            /// </summary>
            public bool AdbLog
            {
                get { return ReadBool("AdbLog", false); }
            }

            public string LogPath
            {
                get { return ReadValue("LogPath", Path.Combine(MyAppDataPath, "Log")); }
            }
        }

        public class BackupSection : ConfigSection
        {
            public BackupSection(BaseConfig config)
                : base(config, "Backup")
            {
            }

            /// <summary>
            /// Folders searched for backup archives ('|' separated in the file).
            /// </summary>
            public string[] BackupDirectories
            {
                get
                {
                    string[] folders = ReadValue("BackupDirectories", string.Empty)
                        .Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    return folders.Length > 0 ? folders : new[] { Path.Combine(MyAppDataPath, "Backup") };
                }
            }

            /// <summary>
            /// Folder new backups go to; the first backup folder unless set.
            /// </summary>
            public string LastestDirectory
            {
                get { return ReadValue("LastestDirectory", BackupDirectories.First()); }
            }

            public bool IsEncryptBackupFile
            {
                get { return ReadBool("IsEncryptBackupFile", false); }
            }
        }

        public class WorkingDirectorySection : ConfigSection
        {
            public WorkingDirectorySection(BaseConfig config)
                : base(config, "WorkingDirectory")
            {
            }

            /// <summary>
            /// Folder for files copied to or from a phone on the way.
            /// </summary>
            public string TransferCachePath
            {
                get { return ReadValue("TransferCachePath", Path.Combine(Config.ConfigDir, "TransferCache")); }
            }
        }
    }
}
