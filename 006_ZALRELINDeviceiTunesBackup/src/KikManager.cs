/*
 * Finds the Kik account and its message database inside an iTunes backup. LoadKikDBTask runs as an
 * AsyncTask. Its OnWork reads the last used user name from the preferences plist and finds that
 * user's key prefix in the group plist. It copies the profile fields into the owner's shared
 * Account object. It then turns the prefix into the backup path of the database. AccountKeyId and
 * DBPath expose these results once OnWork has run, and KikUtils wraps KikDB construction.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.AccessControl;

using ZALRELIN.Common;
using ZALRELIN.Drawing;
using ZALRELIN.Device.Backup;
using ZALRELIN.Device.IOS.Protocols;
using ZALRELIN.IO;
using ZALRELIN.Multimedia;
using ZALRELIN.SQLite;
using ZALRELIN.Device.Base;
using ZALRELIN.Messaging;

using ZALRELIN.Serialization;
using ZALRELIN.Device.Recovery;

namespace ZALRELIN.Device.iTunesBackup
{
    #region Kikutils
    internal static class KikUtils
    {
        public static IKikDB GetKikDB(string dbpath, bool needCheckCreateDB)
        {
            return new KikDB(dbpath, needCheckCreateDB);
        }

        /// <summary>
        /// Shorthand for the two-argument overload that passes true for needCheckCreateDB.
        /// </summary>
        public static IKikDB GetKikDB(string dbpath)
        {
            return new KikDB(dbpath, true);
        }
    }
    #endregion

    #region LoadKikDBTask
    internal sealed class LoadKikDBTask : AsyncTask
    {
        //AppDomainGroup-group.com.kik.chat
        //rel/Library/Application Support/kikPlistData/43b56e105817676afa778cf3bf17bb611d02c728.plist

        private const string GroupKikPlistName = "43b56e105817676afa778cf3bf17bb611d02c728";

        //AppDomain-com.kik.chat
        //rel/Library/Preferences/2210c77048cee3a939ad5f281f4754e7caafea9e.plist
        private const string KikPlistName = "2210c77048cee3a939ad5f281f4754e7caafea9e";

        private const string KikDBName = "kik.sqlite";

        private KikManager owner;
        private string dbPath;
        /// <summary>
        /// Null until OnWork runs. After that it holds the empty string that GetKikAccount assigns
        /// first, or the account key prefix when one is found.
        /// </summary>
        private string accountKeyId = null;

        public LoadKikDBTask(KikManager owner, 
                            SyncCompletedHandler completed, 
                            object userstate) : base(completed, userstate)
        {
            this.owner = owner;
        }

        protected override bool OnWork(object userstate)
        {
            return GetKikDbPath();
        }

        private bool GetKikDbPath()
        {
            //information are store the Library/Application Support/cores/private/**.*/kik.sqlite
            //all of data are save in the file Library/Application Support/kikPlistData/43b56e105817676afa778cf3bf17bb611d02c728.plist and
            //Library/Preferences/2210c77048cee3a939ad5f281f4754e7caafea9e.plist
            string kikGroupPlist = owner.Device.BackupDirectoryInfo.GetBackupFilePath(GroupKikPlistName);
            string kikPlist = owner.Device.BackupDirectoryInfo.GetBackupFilePath(KikPlistName);
            // The database path is built only when an account key is found. Otherwise dbPath stays
            // null and OnWork returns false.
            if (GetKikAccount(kikGroupPlist, kikPlist, out this.accountKeyId))
            {

                // Example: accountKeyId "k1" gives "cores/private/k1/kik.sqlite". The group domain
                // plus this relative path is turned into the backup file id that names the file on
                // disk.
                string relPath = UnixPath.Combine("cores", "private", accountKeyId, KikDBName);
                string domain = "AppDomainGroup-group.com.kik.chat";

                string fileId = BackupService.GetBackupFileId(domain, relPath);
                dbPath = owner.Device.BackupDirectoryInfo.GetBackupFilePath(fileId);

                Loger.WriteLine("Kik db path is : " + dbPath, LogLevel.Debug);
                FileInfo info = new FileInfo(dbPath);
                // A missing file, or one under 1024 bytes, counts as failure even though dbPath
                // has been set.
                return info.Exists && info.Length >= 1024;
            }
            return false;
        }


        /// <summary>
        /// 获取kik账户
        /// </summary>
        /// <param name="groupkikplist"></param>
        /// <param name="kikplist"></param>
        /// <param name="kikKey"></param>
        /// <returns></returns>
        private bool GetKikAccount(string groupkikplist, string kikplist, out string kikKey)
        {
            bool result = false;
            kikKey = string.Empty;
            //首先找出lastUsed对应的user id
            string username = GetLastUsedUsername(kikplist);
            if (!string.IsNullOrEmpty(username))
            {
                iOSKikAccount kikAccount = owner.Account;
                kikAccount.UserName = username;

                //加载plist的dictionary
                NSDictionary dict = NSDictionary.FromFile(groupkikplist);
                //判断
                if (dict != null)
                {
                    string keysPrefiex = string.Empty;
                    // TryFindKey gives back a key for the user name, and stripping ":username"
                    // leaves the account prefix. For example, "p:username" becomes "p", and each
                    // field is then read as that prefix plus ":email", ":phoneNumber" and so on.
                    if (dict.TryFindKey(username, out keysPrefiex))
                    {
                        kikKey = keysPrefiex.RemoveEnd(":username");
                        if (!string.IsNullOrEmpty(kikKey))
                        {
                            kikAccount.Email = dict.TryGetString(kikKey + ":email");
                            kikAccount.PhoneNumber = dict.TryGetString(kikKey + ":phoneNumber");
                            kikAccount.FirstName = dict.TryGetString(kikKey + ":firstName");
                            kikAccount.LastName = dict.TryGetString(kikKey + ":lastName");
                            // A missing loginTime falls back to 0, which DateTimeFrom1970 turns
                            // into its 1970 base time.
                            double timespan = dict.TryGetValue(kikKey + ":loginTime", 0d);
                            kikAccount.LoginTime = DateTimeUtils.DateTimeFrom1970(timespan);
                            result = true;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns an empty string when the file is missing or does not load as a dictionary.
        /// Otherwise it returns whatever TryGetString yields for lastUsedUsername.
        /// </summary>
        private string GetLastUsedUsername(string filepath)
        {
            string name = string.Empty;
            if (File.Exists(filepath))
            {
                NSDictionary kikDictionary = NSDictionary.FromFile(filepath);
                if (kikDictionary != null)
                {
                    name = kikDictionary.TryGetString("lastUsedUsername");
                }
            }
            return name;
        }

        public string AccountKeyId
        {
            get { return accountKeyId; }
        }

        public string DBPath
        {
            get { return this.dbPath; }
        }
    }
    #endregion
}
