/*
 * Works out where a WeChat account's databases sit inside an iTunes backup and wraps their
 * construction. LoadWeChatDBTask reads the current account from a keyed archive in the backup and
 * passes it to the owning WeChatManager. It then hashes the account id into a folder name and maps
 * each app-domain path to a backup file path. WeChatUtils builds the database objects from such
 * paths, and InitWeChatPath does the same mapping for a folder name that is already known.
 */
using System;
using System.IO;
using System.Text;
using Microsoft.Win32.SafeHandles;

using ZALRELIN.Common;
using ZALRELIN.Serialization;
using ZALRELIN.Messaging;
using ZALRELIN.Device.IOS.Protocols;

using ZALRELIN.Device.Base;
using ZALRELIN.Device.Recovery;

namespace ZALRELIN.Device.iTunesBackup.WeChat
{
    #region WeChatUtils
    internal static class WeChatUtils
    {

        private const string THUMBEXT = ".thumb";

        private const string WECHATTHREADDB_FILENAME = "session.db";

        private const string WECHATMSGDDB_FILENAME = "MM.sqlite";

        private const string WECHATCONTACTDDB_FILENAME = "WCDB_Contact.sqlite";

        public const  string VarMobilePath = "/var/mobile/";

        public const string VarMobileApplicationsPath = "/var/mobile/Applications/";

        public const string VarWeChatAttachmentsRootPath = "/var/mobile/Applications/com.tencent.xin/";

        public static IWeChatContactDB GetWeChatContatctDB(iTunesBackupDevice device, string dbpath)
        {
            return GetWeChatContatctDB(device, dbpath, true);
        }

        public static IWeChatContactDB GetWeChatContatctDB(iTunesBackupDevice device, string dbpath, bool needCheckCreateDB)
        {
            Version osVersion = device.DeviceInfo.OSVersionCode;
            IWeChatContactDB db = new WeChatContactDB(dbpath, needCheckCreateDB);
            return db;
        }

        public static IWeChatMsgDB GetWeChatDB(iTunesBackupDevice device,
                                      string dbmsgPath, string dbchatPath, string contactdbpath, string accountdir)
        {
            return GetWeChatDB(device, dbmsgPath, dbchatPath, contactdbpath, accountdir, true);
        }

        public static IWeChatMsgDB GetWeChatDB(iTunesBackupDevice device,
                                       string dbmsgPath, string dbchatPath, string contactdbpath, string accountdir, bool needCheckCreateDB)
        {
            IWeChatMsgDB db = new WeChatMsgDB(dbmsgPath, dbchatPath, contactdbpath, accountdir, needCheckCreateDB);
            return db;
        }

        /// <summary>
        /// Maps three paths under Documents/&lt;accountdir&gt; in the app domain to backup file
        /// paths. For example, accountdir "a1" gives "Documents/a1/DB/MM.sqlite" for the message
        /// database. wechatRootPath is simply the backup directory.
        /// </summary>
        public static void InitWeChatPath(iTunesBackupDevice device, string accountdir, out string wechatRootPath, out string wechatthreaddbPath, out string wechatmsgdbpath, out string wechatcontactpath)
        {
            wechatRootPath = device.BackupDirectoryInfo.FullName;

            string relativepath = string.Format("Documents/{0}/DB/MM.sqlite", accountdir);
            wechatmsgdbpath = device.GetFullBackupFilePath("AppDomain-com.tencent.xin", relativepath);

            string relativepath1 = string.Format("Documents/{0}/DB/WCDB_Contact.sqlite", accountdir);
            wechatcontactpath = device.GetFullBackupFilePath("AppDomain-com.tencent.xin", relativepath1);

            string relativepath2 = string.Format("Documents/{0}/session/session.db", accountdir);
            wechatthreaddbPath = device.GetFullBackupFilePath("AppDomain-com.tencent.xin", relativepath2);
        }
    }

    #endregion

    #region LoadDBTask
    internal sealed class LoadWeChatDBTask : AsyncTask
    {
        private WeChatManager owner;

        private string wechatRootPath;

        private string wechatthreaddbPath;

        private string wechatmsgdbpath;

        private string wechatcontactpath;

        private string accountimagepath;

        /// <summary>
        /// Set from the constructor, then replaced by the hash computed in ReloadDBFile once an
        /// account id is found.
        /// </summary>
        private string accountdir;

        public LoadWeChatDBTask(WeChatManager owner, string accdir, SyncCompletedHandler completed, object userState)
            : base(completed, userState)
        {
            this.owner = owner;
            this.accountdir = accdir;
        }

        /// <summary>
        /// Holds owner.Threads.SyncRoot for the whole load, so other code locking the same root
        /// waits until the paths have been rebuilt. The early return inside still releases the
        /// lock.
        /// </summary>
        protected override bool OnWork(object workUserState)
        {
            bool success = false;
            lock (owner.Threads.SyncRoot)
            {
                StepCount = 1;
                iTunesBackupDevice device = owner.Device;

                //获取绝对路径
                this.wechatRootPath = device.BackupDirectoryInfo.FullName;

                //获取相对路径含子目录 
                //Documents / accountdir / session / session.db
                //Documents / accountdir / DB / MM.sqlite
                //可以直接读取
                if (!ReloadDBFile())
                    return false;

                //检测 session.db文件是否存在
                FileInfo finfo = new FileInfo(wechatthreaddbPath);
                FileInfo finfo1 = new FileInfo(wechatmsgdbpath);
                // Success is judged by session.db alone: it must exist and be at least 1024 bytes
                // long.
                success = finfo.Exists && finfo.Length >= 1024;
            }
            return success;
        }

        /// <summary>
        /// 重置数据库
        /// </summary>
        /// <returns></returns>
        private bool ReloadDBFile()
        {
            bool result = false;
            // The account goes to the owner before its id is checked, so an empty id still reaches
            // SetWeChatAccount.
            WeChatAccount account = GetCurrentWeChatId();
            owner.SetWeChatAccount(account.Id, account.PhoneNumber, account.Name);

            string weChatId = account.Id;
            if (!string.IsNullOrEmpty(weChatId))
            {
                result = true;
                iTunesBackupDevice device = owner.Device;

                // The folder name is the MD5 of the account id as UTF-8 text. It is stored on the
                // owner and used in every relative path below.
                accountdir = HashHelper.ComputeMD5(weChatId, Encoding.UTF8, false);
                owner.AccountDir = accountdir;

                //获取相对路径含子目录 
                string relativepath = string.Format("Documents/{0}/DB/MM.sqlite", accountdir);
                // This overload is given the backup root explicitly, unlike the two-argument form
                // used in InitWeChatPath.
                wechatmsgdbpath = device.GetFullBackupFilePath(this.wechatRootPath, "AppDomain-com.tencent.xin", relativepath);

                //获取相对路径含子目录 
                string relativepath1 = string.Format("Documents/{0}/DB/WCDB_Contact.sqlite", accountdir);
                wechatcontactpath = device.GetFullBackupFilePath(this.wechatRootPath, "AppDomain-com.tencent.xin", relativepath1);

                //获取相对路径含子目录 
                string relativepath2 = string.Format("Documents/{0}/session/session.db", accountdir);
                wechatthreaddbPath = device.GetFullBackupFilePath(this.wechatRootPath, "AppDomain-com.tencent.xin", relativepath2);

                // The same hash fills both {0} slots, giving
                // share/<hash>/session/headImg/<hash>.pic, and it is looked up in the group
                // domain, not the app domain.
                string relativepath3 = string.Format("share/{0}/session/headImg/{0}.pic", accountdir);
                accountimagepath = device.GetFullBackupFilePath(this.wechatRootPath, "AppDomainGroup-group.com.tencent.xin", relativepath3);
            }

            return result;
        }

        /// <summary>
        /// 获取当前微信账号
        /// </summary>
        /// <returns></returns>
        private WeChatAccount GetCurrentWeChatId()
        {
            iTunesBackupDevice device = owner.Device;
            WeChatAccount account = new WeChatAccount();
            string mmfiledomain = "4cdbfaba117c3a12ae120d4cb37b969f50299c56";
            string mmfile = device.GetFullBackupFilePath(mmfiledomain);
            if (File.Exists(mmfile))
            {
                NSKeyedArchiver archiver = NSKeyedArchiver.FromFile(mmfile);
                CLocalInfo localInfo = archiver.DecodeObject<CLocalInfo>("root");
                if (localInfo != null)
                {
                    account.Id = localInfo.CurUsrName;
                    account.PhoneNumber = localInfo.LastPhoneNumber;
                }
            }
            return account;
        }
        
        public string WeChatThreadDBPath
        {
            get { return this.wechatthreaddbPath; }
        }

        public string WeChatContactPath
        {
            get { return this.wechatcontactpath; }
        }

        public string WeChatMsgDBPath
        {
            get { return this.wechatmsgdbpath; }
        }

        public string WeChatRootPath
        {
            get { return this.wechatRootPath; }
        }

        public string AccountHeadImage
        {
            get { return this.accountimagepath; }
        }
    }
    #endregion
}
