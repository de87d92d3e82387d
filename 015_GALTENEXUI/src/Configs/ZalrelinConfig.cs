/*
 * Wraps a file-backed BaseConfig and exposes its values through four nested sections (Install,
 * System, Drivers, WorkingDirectory). Each section is created once in the constructor and given
 * this config, so every read and write goes to the same store under the section's name. Most
 * properties pair a key with a default: the getter returns the default when the key is absent, and
 * the setter writes the value back. The Drivers and WorkingDirectory sections fix most of their
 * file paths during construction. For that reason, anything that changes the app-data location,
 * such as the static IsDrFone setter, must run before the config is built.
 */
using System;
using System.IO;
using ZALRELIN;
using ZALRELIN.Configuration;
using ZALRELIN.Device;

namespace GALTENEX.UI.Configs
{
    public class ZalrelinConfig : BaseConfig
    {
        /// <summary>
        /// Shared instance slot that is never assigned inside this class, so whoever builds the
        /// config must store it here.
        /// </summary>
        public static ZalrelinConfig AppConfig;
        private static bool isDrFone = false;
        private SESystemSection systemSection;
        private SEDriversSection driversSection;
        private SEWorkingDirectorySection workingDirectorySection;
        private InstallSection installInfo;

        public static bool IsDrFone
        {
            get { return isDrFone; }
            // Only a true value redirects the static app-data path. Setting false leaves whatever
            // path was already in place and does not restore a previous one.
            set
            {
                isDrFone = value;
                if (isDrFone)
                    myAppDataPath =
                        Path.Combine(
                            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                                "Syromex"), "Dr.Fone");
            }
        }


        /// <summary>
        /// The base constructor runs first, so ConfigDir and the app-data path are ready before the
        /// sections read them. The Drivers section resolves its database paths right away.
        /// </summary>
        public ZalrelinConfig(string FileName, int productId, string productShortName, string productFullName)
            : base(FileName, productId, productShortName, productFullName)
        {
            
            // The productId passed in here is only the last-resort fallback for DefaultProductId.
            // A stored ProductId key takes precedence over it.
            systemSection = new SESystemSection(this,productId);
            driversSection = new SEDriversSection(this);
            workingDirectorySection = new SEWorkingDirectorySection(this);
            installInfo = new InstallSection(this);
         }


        public InstallSection InstallInfo
        {
            get { return installInfo; }
        }

        public SESystemSection SESystem
        {
            get { return systemSection; }
        }

        public SEDriversSection SEDrivers
        {
            get { return driversSection; }
        }

        public SEWorkingDirectorySection SEWorkingDirectory
        {
            get { return workingDirectorySection; }
        }

        public class InstallSection : ConfigSection
        {
            public InstallSection(ZalrelinConfig config)
                : base(config, "Install")
            {

            }


            private const string IsPresetKey = "IsPreset";

            public bool IsPreset
            {
                // A missing key reads as false.
                get { return Config.ReadBool(Section, IsPresetKey, false); }
                set { Config.WriteBool(Section, IsPresetKey, value); }
            }
        }

        public class SESystemSection : ConfigSection
        {
            public SESystemSection(ZalrelinConfig config, int defalutProductId)
                : base(config, "System")
            {
                this.defalutProductId = defalutProductId;
            }

            private const string KeyProductId = "ProductId";

    /// <summary>
    /// This property has no setter, so it changes only through the stored configuration. Its key
    /// constant is declared in the AppServer region further down.
    /// </summary>
    public string AppKey
            {
                get
                {
                    return
                        Config.ReadValue(Section, AppKeyKey,
                                         "<APP_KEY>");
                }
            }
    public string AppSecret
    {
        get
        {
            return
                Config.ReadValue(Section, AppsecretKey,
                                    "<APP_SECRET>");
        }
    }
    /// <summary>
    /// Uses the section-scoped ReadValue/WriteValue helpers, with an empty string when the key is
    /// absent.
    /// </summary>
    public string SaveHwinfo
    {
        get { return ReadValue(SaveHwinfoKey, string.Empty); }
        set { WriteValue(SaveHwinfoKey, value); }
    }
            public int ProductId
            {
                get
                {
                    // An externally supplied PID overrides anything stored. When it is null or
                    // empty, the value comes from the config file instead.
                    var pid = Syromex.CBS.CustomizeClient.PID;
                    if (string.IsNullOrEmpty(pid))
                    {
                        // Falling back to DefaultProductId reads the same ProductId key, so the
                        // result is the stored value or else the constructor's productId. For
                        // example, with no stored key and a constructor value of 5, this returns
                        // 5.
                        return ReadInt(KeyProductId, DefaultProductId);
                    }
                    else
                    {
                        // The PID string must parse as a 16-bit integer. A value such as "12"
                        // yields 12, while non-numeric text throws FormatException and values
                        // above 32767 throw OverflowException.
                        return Convert.ToInt16(pid);
                    }

                   
                }
                // The value is written to the ProductId key but is ignored by the getter for as
                // long as the external PID is non-empty.
                set { WriteInt(KeyProductId, value); }
            }

            private readonly int defalutProductId;

            public int DefaultProductId
            {
                // This reads and writes the same key as ProductId. Setting either one therefore
                // changes both, apart from the PID override.
                get { return ReadInt(KeyProductId, defalutProductId); }
                set { WriteInt(KeyProductId, value); }
            }

        #region Remind

        private const string KeyNPSStartTime = "NPSStartTime";
         
        public DateTime NPSStartTime
        {
            // DateTime.MinValue means the time has never been recorded.
            get { return Config.ReadDateTime(Section, KeyNPSStartTime, DateTime.MinValue); }
            set { Config.WriteDateTime(Section, KeyNPSStartTime, value); }
        }



        private const string FirstStart = "FirstLaunch";

        public bool IsFirstStart
        {
            // An absent key means a first launch, so the default is true.
            get { return Config.ReadBool(Section, FirstStart, true); }
            set { Config.WriteBool(Section, FirstStart, value); }
        }

        private const string firstStartTime = "FirstStartTime";

        public DateTime FirstStartTime
        {
            get { return Config.ReadDateTime(Section, firstStartTime, DateTime.MinValue); }
            set
            {
                // The timestamp is written only while IsFirstStart is still true. Callers must
                // therefore set FirstStartTime before clearing IsFirstStart, or the write is
                // skipped.
                if (IsFirstStart)
                    Config.WriteValue(Section, firstStartTime, value.ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }

        private const string KeyDefaultLanguage = "DefaultLanguage";

        public string DefaultLanguage
        {
            get { return ReadValue(KeyDefaultLanguage, "ENG"); }
            set { WriteValue(KeyDefaultLanguage, value); }
        }

        private const string KeyDefaultSkin = "DefaultSkin";

        public string DefaultSkin
        {
            get { return ReadValue(KeyDefaultSkin, "Default"); }
            set { WriteValue(KeyDefaultSkin, value); }
        }

        private const string NeedShowName = "OpenFlag";

        public bool OpenFlag
        {
            get { return ReadBool(NeedShowName, false); }
            set { WriteBool(NeedShowName, value); }
        }

        private const string SkipFillStep = "IsSkipFillStep";

        /// <summary>
        /// Read-only here, so it can only be switched on in the stored configuration.
        /// </summary>
        public bool IsSkipFillDataStep
        {
            get { return ReadBool(SkipFillStep, false); }
        }
        private const string KeyDefaultFullEraserLevel = "FullEraserLevel";
        public WipeLevel DefaultFullEraserLevel
        {
            // The stored integer is cast straight to WipeLevel without validation. Any number
            // therefore becomes an enum value, even one with no named member, and 1 is used when
            // the key is absent.
            get { return (WipeLevel)Config.ReadInt(Section, KeyDefaultFullEraserLevel, 1); }
            set { Config.WriteInt(Section, KeyDefaultFullEraserLevel, (int)value); }
        }
  

        private const string KeyRemindClearDays = "RemindClearDays";

        public int RemindClearDays
        {
            // 30 days is used when the key is absent.
            get { return ReadInt(KeyRemindClearDays, 30); }
            set { WriteInt(KeyRemindClearDays, value); }
        }


        #region AppServer

        /// <summary>
        /// Keys shared by the server-related properties and by AppKey, AppSecret and SaveHwinfo
        /// above.
        /// </summary>
        private const string ServerTextKey = "ServerText";
        private const string ServerKeyKey = "ServerKey";
        private const string SaveTscpKey = "SaveTscp";
        private const string AppKeyKey = "AppKey";
        private const string AppsecretKey = "Appsecret";
        private const string SaveHwinfoKey = "SaveHwinfo";

        public string ServerText
        {
            get { return ReadValue(ServerTextKey, string.Empty); }
            set { WriteValue(ServerTextKey, value); }
        }

        public string ServerKey
        {
            get { return ReadValue(ServerKeyKey, string.Empty); }
            set { WriteValue(ServerKeyKey, value); }
        }

        public string SaveTscp
        {
            get { return ReadValue(SaveTscpKey, string.Empty); }
            set { WriteValue(SaveTscpKey, value); }
        }

        #endregion
    #endregion
        }

        public class SEWorkingDirectorySection : ConfigSection
        {
            /// <summary>
            /// Both cache roots sit under ConfigDir and are resolved once at construction.
            /// </summary>
            private readonly string tempImagePath;
            private readonly string tempThumbnailPath;
            public SEWorkingDirectorySection(ZalrelinConfig config)
                : base(config, "WorkingDirectory")
            {
                tempThumbnailPath = Path.Combine(config.ConfigDir, "ThumbnailCache");
                tempImagePath = Path.Combine(config.ConfigDir, "ImageCache");
            }

            /// <summary>
            /// 为了不丢失图片的格式信息 remotepath 一定要带后缀名
            /// </summary>
            /// <param name="thumbPath"></param>
            /// <param name="remotepath"></param>
            /// <returns></returns>
            public  string GetCachedFileName(string thumbPath,string remotepath)
            {
                // A null or empty remote path returns an empty string and creates nothing.
                if (!string.IsNullOrEmpty(remotepath))
                {
                    var name = Path.GetFileNameWithoutExtension(remotepath);
                    // The base name is capped at 140 characters so long remote names still produce
                    // usable local paths.
                    name = name.Substring(0, Math.Min(name.Length, 140));
                    String ext = Path.GetExtension(remotepath);
                    // The hash of the full remote path is appended, so files with the same name in
                    // different remote folders get distinct cache names. The cast to UInt32 avoids
                    // a minus sign, and the original extension is kept. For example, "/DCIM/a.jpg"
                    // becomes "a_<hash>.jpg" under thumbPath.
                    return (Path.Combine(thumbPath, String.Format("{0}_{1}{2}", name, ((UInt32)remotepath.GetHashCode()).ToString(), ext)));
                }
                return string.Empty;
            }

            /// <summary>
            /// 为了不丢失图片的格式信息 remotepath 一定要带后缀名
            /// </summary>
            /// <param name="thumbPath"></param>
            /// <param name="deviceSN"></param>
            /// <param name="remotepath"></param>
            /// <param name="autoCreateFolder"></param>
            /// <returns></returns>
            public string GetCachedFileName(string thumbPath, string deviceSN,string remotepath, bool autoCreateFolder)
            {
                if (!string.IsNullOrEmpty(remotepath))
                {
                    if (!string.IsNullOrEmpty(deviceSN))
                    {
                        // Trim strips invalid file-name characters only from the ends of the
                        // serial, not from its middle. A serial made up entirely of such
                        // characters ends up empty and adds no subfolder.
                        var pathName = deviceSN.Trim(Path.GetInvalidFileNameChars());
                        if (!string.IsNullOrEmpty(pathName))
                        {
                            thumbPath = Path.Combine(thumbPath, pathName);
                        }
                    }

                    //设备缓存目录
                    var thumbFolder = new DirectoryInfo(thumbPath);
                    // The per-device folder is created before the name is built, so callers can
                    // write to the returned path immediately.
                    if (!thumbFolder.Exists)
                    {
                        thumbFolder.Create();
                    }

                    // Delegates to the two-argument overload with the possibly device-specific
                    // folder.
                    return GetCachedFileName(thumbPath, remotepath);
                }
                return string.Empty;
            }


            public string ThumbnailCachePath
            {
                get { return tempThumbnailPath; }
            }

            public string ImageCachePath
            {
                get { return tempImagePath; }
            }
        }
        public class SEDriversSection : ConfigSection
        {
            private const string UserIgnoreDbName = "SEIgnore.db";
            private string driverDbPath;
            private string whiteListDbPath;
            private string userIgnoreListDbPath;
            private string appleiOSNamesPath;
            private string oldAppleiOSNamesPath;

            public SEDriversSection(ZalrelinConfig config)
                : base(config, "Drivers")
            {
                // The executable's folder is used only for the legacy names-list location.
                string appPath = Path.GetDirectoryName(global::System.Windows.Forms.Application.ExecutablePath);
                // DriversPath is read once here. Later changes to the app-data path do not move
                // the driver, whitelist or names-list files.
                string driversPath = DriversPath;
                driverDbPath = Path.Combine(driversPath, "DeviceInfo.mapping");
                whiteListDbPath = Path.Combine(driversPath, "protectedApp.dat");

                // The ignore list lives under the roaming ApplicationData folder directly,
                // independent of MyAppDataPath.
                string userIgnoreListDbFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "HYXDevPsnList");
                userIgnoreListDbPath = Path.Combine(userIgnoreListDbFolder, UserIgnoreDbName);

                appleiOSNamesPath = Path.Combine(driversPath, "AppleiOSNames.plist");

                oldAppleiOSNamesPath = Path.Combine(appPath, "AppleiOSNames.plist");

    
            }

            public string UserIgnoreListDbPath
            {
                get { return userIgnoreListDbPath; }
            }
            /// <summary>
            /// The temporary copies are recomputed from AppPath on every read rather than cached.
            /// </summary>
            public string UserIgnoreListDBPathTemp
            {
                get { return Path.Combine(AppPath, "UserIgnoreApp.db"); }
            }

            public string WhiteListDBPathTemp
            {
                get { return Path.Combine(AppPath, "protectedApp.dat"); }
            }

            /// <summary>
            /// Recomputed on each read, unlike the paths that the constructor derives from it.
            /// </summary>
            public string DriversPath
            {
                get { return Path.Combine(MyAppDataPath, "Drivers"); }
            }

            public string OldAppleiOSNamesPath
            {
                get { return oldAppleiOSNamesPath; }
            }

            public string AppleiOSNamesPath
            {
                get { return appleiOSNamesPath; }
            }
            /// <summary>
            /// Fixed remote source for the names list stored at AppleiOSNamesPath. Nothing in this
            /// class downloads it.
            /// </summary>
            public string AppleiOSNamesUrl
            {
                get { return "http://download.example/DataBase2013/AppleiOSNames.plist"; }
            }

            /// <summary>
            /// device db file name
            /// </summary>
            public string DriverDbPath
            {
                get { return driverDbPath; }
            }

            /// <summary>
            /// white list db file name
            /// </summary>
            public string WhiteListDbPath
            {
                get { return whiteListDbPath; }
            }
        }
    }
}
