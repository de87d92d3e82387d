/*
 * Builds WhatsApp message database objects and maps attachment paths stored by the app to files in
 * an iTunes backup. Both path helpers normalise the path the same way and differ only in their
 * output. GetAttachmentFiledId returns the backup file id, and DevicePathToLocalPath joins that id
 * to a local root.
 */
using System;
using Microsoft.Win32.SafeHandles;

using ZALRELIN.Common;
using ZALRELIN.Serialization;
using ZALRELIN.Messaging;
using ZALRELIN.Device.IOS.Protocols;

using ZALRELIN.Device.Base;
using ZALRELIN.Device.Recovery;

namespace ZALRELIN.Device.iTunesBackup
{
    internal static class WhatsappUtils
    {
        private const string WHATSAPPDB_FILENAME = "ChatStorage.sqlite";

        private const string AppGroupId = "group.net.whatsapp.WhatsApp.shared";

        public static IWhatsappMsgDB GetWhatsappDB(Version productVersion, string smsdbPath)
        {
            return GetWhatsappDB(productVersion, smsdbPath, true);
        }

        /// <summary>
        /// productVersion is passed through to WhatsappMsgDB along with the path and the check
        /// flag.
        /// </summary>
        public static IWhatsappMsgDB GetWhatsappDB(Version productVersion, string dbPath, bool needCheckCreateDB)
        {
            IWhatsappMsgDB db = new WhatsappMsgDB(dbPath, productVersion, needCheckCreateDB);
            return db;
        }

        /// <summary>
        /// A leading slash is dropped, and a path starting with "Media/" is moved under "Message/".
        /// For example, "/Media/x.jpg" becomes "Message/Media/x.jpg" and gets an id. Any other
        /// path, or a null or empty one, yields an empty string.
        /// </summary>
        public static string GetAttachmentFiledId(string path)
        {
            string id = string.Empty;
            if (!string.IsNullOrEmpty(path))
            {
                string relativedomain = "AppDomainGroup-group.net.whatsapp.WhatsApp.shared";
                string relativepath = path;
                if (path.StartsWith("/"))
                {
                    relativepath = path.Substring(1);
                }
                if (relativepath.StartsWith("Media/"))
                {
                    relativepath = UnixPath.Combine("Message", relativepath);
                }

                if (relativepath.StartsWith("Message/Media/"))
                {
                    id = BackupService.GetBackupFileId(relativedomain, relativepath);
                }
            }
            return id;
        }

        /// <summary>
        /// Uses the same normalisation as GetAttachmentFiledId, then joins the resulting backup
        /// file id to localRootPath. Paths outside Message/Media/ return an empty string, not a
        /// path.
        /// </summary>
        public static string DevicePathToLocalPath(string localRootPath, string path)
        {
            string localpath = string.Empty;
            if (!string.IsNullOrEmpty(path))
            {
                string relativedomain = "AppDomainGroup-group.net.whatsapp.WhatsApp.shared";
                string relativepath = path;
                if (path.StartsWith("/"))
                {
                    relativepath = path.Substring(1);
                }
                if (relativepath.StartsWith("Media/"))
                {
                    relativepath = UnixPath.Combine("Message", relativepath);
                }

                if (relativepath.StartsWith("Message/Media/"))
                {
                    string id = BackupService.GetBackupFileId(relativedomain, relativepath);
                    localpath = UnixPath.Combine(localRootPath, id);
                }
            }
            return localpath;
        }
    }
}
