/*
 * Persists per-user settings in an INI-style file that is split into named sections.
 * UserDataConfig opens the file through its base class and builds one object per section. Each
 * object gets a reference back to the same config, so all of them read and write one shared file.
 * Every section derives from ConfigSection, which fixes the section name once and forwards typed
 * reads and writes to the config with that name supplied. Each getter asks the config for its key
 * with a default for an absent entry, and each setter passes the value straight to the config.
 */
using System;
using System.IO;
using System.Collections.Generic;
using ZALRELIN.Configuration;
using Syromex.DrFone.Common.GATracker;
namespace GALTENEX.UI.Configs
{
    /// <summary>
    /// Root of the settings file; holds one section object per settings area and exposes each
    /// through a read-only property.
    /// </summary>
    public class UserDataConfig : IniConfig
    {
        public static int CleanFunctionStatus = 0;  //0表示清理，1表示清理中
        public static UserDataConfig DataCollectConfig;
        public static bool IsRight = false;
        #region 配置节

        private RubbishCleanSection cleanSection;
        private CommonSection commonSection;
        private UsedDevicePsnListSection usedDevicePsnList;
        private RegisterEmailStatusSection registerEmailStatusInfo;
        private RegisterEmailTotalCountSection registerEmailTotalCount;
        private DeviceCountLimitCommonSection devCountLimit;
        private DeviceUsageTimeSection usageInfoSec;

        
        /// <summary>
        /// fromDrfone picks the photo folder root: Documents\Syromex\dr.fone, otherwise
        /// Documents\Syromex\SafeEraser.
        /// </summary>
        public UserDataConfig(string filename,bool fromDrfone=false)
            : base(filename)
        {
            // Each section is handed this instance and keeps only that reference plus its section
            // name, so stored values are never copied into the section objects.
            this.cleanSection = new RubbishCleanSection(this);
            // fromDrfone is passed on only here; it decides which folder the default photo paths
            // point to and which folders get created.
            this.commonSection = new CommonSection(this,fromDrfone);
            this.usedDevicePsnList = new UsedDevicePsnListSection(this);
            this.registerEmailStatusInfo = new RegisterEmailStatusSection(this);
            this.registerEmailTotalCount = new RegisterEmailTotalCountSection(this);
            devCountLimit = new DeviceCountLimitCommonSection(this);
            this.usageInfoSec = new DeviceUsageTimeSection(this);
        }

        /// <summary>
        /// 设备活动信息
        /// </summary>
        public DeviceUsageTimeSection UsageInfo
        {
            get { return this.usageInfoSec; }
        }

        /// <summary>
        /// 垃圾清理配置
        /// </summary>
        public RubbishCleanSection CleanSection
        {
            get { return cleanSection; }
        }

        /// <summary>
        /// 通用配置
        /// </summary>
        public CommonSection DefaultSection
        {
            get { return commonSection; }
        }

        /// <summary>
        /// 已使用设备psn列表
        /// </summary>
        public UsedDevicePsnListSection UsedDevicePsnList
        {
            get { return this.usedDevicePsnList; }
        }
        /// <summary>
        /// 注册邮箱次数
        /// </summary>
        public RegisterEmailTotalCountSection RegisterEmailTotalCountInfo
        {
            get
            {
                return this.registerEmailTotalCount;
            }
        }

        /// <summary>
        /// 邮箱 状态是否正常
        /// </summary>
        public RegisterEmailStatusSection RegisterEmailStatusInfo
        {
            get
            {
                return this.registerEmailStatusInfo;
            }
        }

        /// <summary>
        /// 次数限制配置
        /// </summary>
        public DeviceCountLimitCommonSection DeviceCountLimit
        {
            get { return this.devCountLimit; }
        }
        #endregion

        /// <summary>
        /// Base for every section: binds one section name to the shared config so subclasses pass
        /// only a key. The typed helpers forward to the config's method of the same type, so
        /// parsing and default handling happen there, not here.
        /// </summary>
        public class ConfigSection
        {
            private UserDataConfig config;
            private string section;

            public ConfigSection(UserDataConfig config, string section)
            {
                this.config = config;
                this.section = section;
            }

            protected string ReadValue(string key, string defaultValue)
            {
                return this.config.ReadValue(this.section, key, defaultValue);
            }

            protected void WriteValue(string key, string value)
            {
                this.config.WriteValue(this.section, key, value);
            }
            protected bool ReadBool(string key, bool defaultValue)
            {
                return this.config.ReadBool(this.section, key, defaultValue);
            }

            protected void WriteBool(string key, bool value)
            {
                this.config.WriteBool(this.section, key, value);
            }
            protected void DeleteKey(string key)
            {
                this.config.DeleteKey(this.section, key);
            }
            protected DateTime ReadDateTime(string key, DateTime defaultValue)
            {
                return this.config.ReadDateTime(this.section, key, defaultValue);
            }
            protected void WriteDateTime(string key, DateTime value)
            {
                this.config.WriteDateTime(this.section, key, value);
            }  
            protected float ReadFloat(string key,float defaultValue)
            {
                return this.config.ReadFloat(this.section, key, defaultValue);
            }
            protected void WriteFloat(string key,float value)
            {
                this.config.WriteFloat(this.section, key, value);
            }
            protected int ReadInt(string key, int defaultValue)
            {
                return this.config.ReadInt(this.section, key, defaultValue);
            }
            protected void WriteInt(string key, int value)
            {
                this.config.WriteInt(this.section, key, value);
            }
            /// <summary>
            /// Unlike the keyed helpers, this takes the section name as an argument, so a subclass
            /// must pass its own name again; the result of ReadSectionNames is put into a new List
            /// that the caller receives.
            /// </summary>
            protected List<string> ReadSectionKeys(string section)
            {
                var tempValue = config.ReadSectionNames(section);
                List<string> currList = new List<string>();
                currList.AddRange(tempValue);
                return currList;
            }

            /// <summary>
            /// Same pattern as ReadSectionKeys, built from the config's ReadSectionValues.
            /// </summary>
            protected List<string> ReadSectionValues(string section)
            {
                var tempValue = config.ReadSectionValues(section);
                List<string> currList = new List<string>();
                currList.AddRange(tempValue);
                return currList;
            }
            /// <summary>
            /// Returns the config's dictionary directly, with no new collection built here.
            /// </summary>
            protected Dictionary<string, string> ReadSection(string section)
            {
                return this.config.ReadSection(section);
            }
        }

        /// <summary>
        /// 垃圾清理
        /// </summary>
        public class RubbishCleanSection : ConfigSection
        {
            /// <summary>
            /// Key names as they appear in the file; renaming a constant leaves values saved under
            /// the old name unread.
            /// </summary>
            private const string lastUseTime = "LastUseTime";
            private const string wipedStorage = "WipedStorage";

            public RubbishCleanSection(UserDataConfig config)
                : base(config, "RubbishClean")
            { }

            /// <summary>
            /// 上次使用时间
            /// </summary>
            public DateTime LastUsedTime
            {
                // An absent entry yields DateTime.MinValue, which callers can compare against to
                // detect that no time was ever stored.
                get { return ReadDateTime(lastUseTime, DateTime.MinValue); }
                set { WriteDateTime(lastUseTime, value); }
            }

            /// <summary>
            /// 已清理存储容量
            /// </summary>
            public float WipedStorage
            {
                // Defaults to 0 when the key is absent; the setter replaces the stored number, so
                // adding to it means reading first.
                get { return ReadFloat(wipedStorage, 0.0f); }
                set { WriteFloat(wipedStorage, value); }
            }
        }
        /// <summary>
        /// 通用配置
        /// </summary>
        public class CommonSection : ConfigSection
        {
            /// <summary>
            /// Default paths computed once in the constructor; they are returned only when the file
            /// has no PhotoPath or PhotoExportPath entry, and this class never writes them to the
            /// file.
            /// </summary>
            private string defaultPhotoPath;
            private const string backupPath = "PhotoPath";

            private string defaultPhotoExportPath;
            private const string backupExportPath = "PhotoExportPath";

            /// <summary>
            /// The file key is CompressRS; the constant's name differs from it, so search the file
            /// by the string value.
            /// </summary>
            private const string compressReleaseSpage = "CompressRS";
            private const string AppReleaseSpace = "AppReleaseSpace";
            private const int DefaultShowTimes = 3;
            
            public CommonSection(UserDataConfig config, bool fromDrfone = false)
                : base(config, "CommonSetting")
            {
                // Starts from the user's personal folder, which on Windows is the Documents
                // folder.
                string parentPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                // The outer Combine has one argument and returns its input unchanged. The path is
                // simply Documents\Syromex.
                parentPath = Path.Combine(Path.Combine(parentPath, "Syromex"));
                // The chosen subfolder then gets PhotoBackUp and PhotoExport children, giving the
                // two default paths.
                if (fromDrfone)
                {
                    parentPath = Path.Combine(parentPath, "dr.fone");
                }
                else
                {
                    parentPath = Path.Combine(parentPath, "SafeEraser");
                }
                defaultPhotoPath = Path.Combine(parentPath, "PhotoBackUp");
                defaultPhotoExportPath = Path.Combine(parentPath, "PhotoExport");
                // Folder creation is best effort: any exception, such as missing write access, is
                // swallowed so the config still loads, and the default paths are returned even if
                // the folders do not exist.
                try
                {
                    if (!Directory.Exists(defaultPhotoPath))
                    {
                        Directory.CreateDirectory(defaultPhotoPath);
                    }

                    if (!Directory.Exists(defaultPhotoExportPath))
                    {
                        Directory.CreateDirectory(defaultPhotoExportPath);
                    }
                }
                catch
                {
                }
            }

            /// <summary>
            /// 上次使用路径
            /// </summary>
            public string PhotoBackupPath
            {
                // A stored path wins over the default even if that folder no longer exists; the
                // getter neither checks nor creates it.
                get { return ReadValue(backupPath, this.defaultPhotoPath); }
                set { WriteValue(backupPath, value); }
            }
            public string PhotoExportPath
            {
                get { return ReadValue(backupExportPath, this.defaultPhotoExportPath); }
                set { WriteValue(backupExportPath, value); }
            }
            public float CompressSpace
            {
                // Both space figures default to 0 and the setters overwrite, so accumulating a
                // total means read, add, then write back.
                get { return ReadFloat(compressReleaseSpage,0.0F); }
                set { WriteFloat(compressReleaseSpage, value); }
            }
            public float AppUninstallSpace
            {
                get { return ReadFloat(AppReleaseSpace, 0.0F); }
                set { WriteFloat(AppReleaseSpace, value); }
            }
            private const string AllowShow30Tip = "Show30DaysTip";
            public bool IsShowThirtyDaysTip
            {
                // Defaults to true, so the tip counts as allowed until something writes false.
                get { return ReadBool(AllowShow30Tip, true); }
                set { WriteBool(AllowShow30Tip,value); }
            }
        }
        /// <summary>
        /// 设备使用信息 SetionName："UsageInfo" Key:PSN Value: DateTime.Now("yyyyMMddHHmmss").
        /// </summary>
        public class DeviceUsageTimeSection : ConfigSection
        {
            public DeviceUsageTimeSection(UserDataConfig config)
                : base(config, "UsageInfo")
            { }
            /// <summary>
            /// psn为空或者psn存在，则返回真；
            /// </summary>
            /// <param name="psn"></param>
            /// <returns></returns>
            private bool IsContainPSN(string psn)
            {
                // An empty psn counts as present, so GetLastUsedTime goes on to read and parse it.
                if (string.IsNullOrEmpty(psn))
                {
                    return true;
                }
                return !string.IsNullOrEmpty(ReadValue(psn, string.Empty));
            }
            /// <summary>
            /// 设置最近一次使用时间
            /// </summary>
            /// <param name="psn">设备唯一psn</param>
            public void SetLastUsedTime(string psn)
            {
                // Stores local time as 14 digits, year first with a 24-hour clock, so a time of
                // 9:05:03 p.m. ends in 210503; GetLastUsedTime parses with the same pattern, so
                // the two format strings must stay identical.
                WriteValue(psn, DateTime.Now.ToString("yyyyMMddHHmmss"));
            }
            /// <summary>
            /// 获取设置的最近一次使用时间
            /// </summary>
            /// <param name="psn"></param>
            /// <returns></returns>
            public DateTime GetLastUsedTime(string psn)
            {
                // A psn with no entry and any parse failure, such as a value stored in another
                // format, both end in DateTime.MinValue because the exception is caught.
                try
                {
                    if (IsContainPSN(psn))
                    {
                        // The Now string is used only if ReadValue falls back to its default; the
                        // null provider means the current culture is used for parsing.
                        return DateTime.ParseExact(ReadValue(psn, DateTime.Now.ToString("yyyyMMddHHmmss")), "yyyyMMddHHmmss", null);
                    }
                }
                catch { }
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// 设备序号列表配置节
        /// </summary>
        public class UsedDevicePsnListSection : ConfigSection
        {
            public UsedDevicePsnListSection(UserDataConfig config)
                : base(config, "UsedDevList")
            { }
            /// <summary>
            /// psn为空或者psn存在，则返回真
            /// </summary>
            /// <param name="psn"></param>
            /// <returns></returns>
            public bool IsContainPSN(string psn)
            {
                // A psn counts as present only if its stored value is non-empty, so a key written
                // with an empty value reads as absent.
                if (string.IsNullOrEmpty(psn))
                {
                    return true;
                }
                return !string.IsNullOrEmpty(ReadValue(psn, string.Empty));
            }
            /// <summary>
            /// 设置当前psn 
            /// </summary>
            /// <param name="serialNumber"></param>
            public bool SetSerialNumber(string serialNumber)
            {
                // Records a serial once, writing it as both key and value so IsContainPSN sees it
                // as present. Returns false for an empty serial or one already stored, so true
                // means the device was newly added.
                if (!string.IsNullOrEmpty(serialNumber) && string.IsNullOrEmpty(ReadValue(serialNumber, string.Empty)))
                {
                    WriteValue(serialNumber, serialNumber);
                    return true;
                }
                return false;
            }

            public List<string> GetPsnList()
            {
                // The literal must match the section name given to the base constructor, or this
                // lists a different section.
                return ReadSectionKeys("UsedDevList");
            }
        }

        /// <summary>
        /// 注册Email成功次数配置节
        /// </summary>
        public class RegisterEmailTotalCountSection : ConfigSection
        {
            public RegisterEmailTotalCountSection(UserDataConfig config)
                : base(config, "EmailCountList")
            { }
            /// <summary>
            /// 添加注册次数配置
            /// </summary>
            /// <param name="email"></param>
            /// <param name="count"></param>
            public void AddEmailCount(string email, int count)
            {
                // A zero count is not written, so an existing entry keeps its old value instead of
                // being reset; negative counts are written as given.
                if (count == 0)
                {
                    return;
                }
                // Overwrites rather than adds: the stored number becomes exactly count.
                WriteInt(email, count);
            }
            /// <summary>
            /// 获取注册成功的Email列表
            /// </summary>
            /// <returns></returns>
            public List<string> GetEmailList()
            {
                return ReadSectionKeys("EmailCountList");
            }
            
            /// <summary>
            /// 通过Email获取注册次数
            /// </summary>
            /// <param name="email"></param>
            /// <returns></returns>
            public int GetCountByEmail(string email)
            {
                // An email with no entry reads as 0.
                return ReadInt(email, 0);
            }
        }


        /// <summary>
        /// 注册Email状态配置节
        /// </summary>
        public class RegisterEmailStatusSection : ConfigSection
        {
            public RegisterEmailStatusSection(UserDataConfig config)
                : base(config, "EmailRegeditStatus")
            { }
            /// <summary>
            /// 添加注册状态配置
            /// </summary>
            /// <param name="email"></param>
            /// <param name="isNormal">true 记为1，false 记为2</param>
            public void SetEmailStatus(string email, bool isNormal)
            {
                WriteInt(email, isNormal ? 1 : 2);
            }
            /// <summary>
            /// 获取Email注册状态：1 正常，2 不正常，3 未找到
            /// </summary>
            /// <returns></returns>
            public int GetEmailStatus(string email)
            {
                // 3 is only the fallback for a missing key; any other integer already in the file
                // is returned unchanged.
                return ReadInt(email, 3);
            }

            /// <summary>
            /// 获取已记录状态的Email列表
            /// </summary>
            /// <returns></returns>
            public List<string> GetEmailList()
            {
                // The literal must match the section name given to the base constructor.
                return ReadSectionKeys("EmailRegeditStatus");
            }

           
        }

        /// <summary>
        /// 设备计数配置节
        /// </summary>
        public class DeviceCountLimitCommonSection : ConfigSection
        {
            public DeviceCountLimitCommonSection(UserDataConfig config)
                : base(config, "CommonLimit")
            { }
            /// <summary>
            /// 使用次数键值
            /// </summary>
            private const string UsedTotalCountKey = "UsedCount";

            /// <summary>
            /// 设备使用总次数
            /// </summary>
            public int UsedTotalCount
            {
                // Starts at 0; the setter replaces the value, so counting one more use means read,
                // add one, write.
                get { return ReadInt(UsedTotalCountKey, 0); }
                set { WriteInt(UsedTotalCountKey, value); }
            }
        }
    }
}
