/*
 * Keeps the backup's application catalog and loads it from, or saves it to, the Apps.list plist
 * through the device FileManager. OnLoad rebuilds items from stored records and tracks the highest
 * id. Add then increments that id to number new items placed under the card's Apps folder. Lookups
 * scan the list one item at a time, by package name, or check whether a package file already
 * exists in the archive.
 */
using System.IO;
using System.Ext;
using INT_TASK = ZALRELIN.Device.IAsyncTask;
using ZALRELIN.Device.Backup.Serialization;
using ZALRELIN.Device.Base;
using ZALRELIN.IO;

namespace ZALRELIN.Device.Backup
{
    internal class AppItemList : ReadWriteSyncItemList<AppItem, IDeviceAppItem>, IAppItemList
    {
        const string AppsListName = "Apps.list";
        const string appsFolder = "Apps";
        AppManager owner;
        /// <summary>
        /// Highest id seen in loads or handed out by Add; each new item gets maxId + 1.
        /// </summary>
        private int maxId;

        public AppItemList(AppManager owner)
        {
            this.owner = owner;
        }

        protected override bool OnSave(AsyncTask task, object userState)
        {
            AppContent content = new AppContent();
            // Changes are accepted before the records are gathered, and after the write the list
            // is marked loaded and the method returns true.
            AcceptChanges();
            content.Applications = GetRecords<AppRecord>();
            owner.Device.FileManager.SavePList(AppsListName, content);
            syncState = SyncState.LoadSucced;
            return true;
        }

        protected override bool OnLoad(AsyncTask task, object userState)
        {
            // Cleared first so a reload does not duplicate entries; a missing file or a null
            // Applications array leaves the list empty.
            ListClear(); ;
            AppContent content = owner.Device.FileManager.LoadPList<AppContent>(AppsListName);
            if (content != null && content.Applications != null)
            {
                foreach (AppRecord record in content.Applications)
                {
                    AppItem appItem = new AppItem(owner, record);
                    ListAdd(appItem);
                    // Accepted right after adding, so freshly loaded items do not count as pending
                    // changes.
                    appItem.AcceptChanges();
                    if (appItem.Id > maxId)
                        maxId = appItem.Id;
                }
            }
            return true;
        }

        public IDeviceAppItem Add(string fileName)
        {
            // Only the file name is kept; for example, a source at a/b/game.apk is stored as <card
            // root>/Apps/game.apk.
            fileName = UnixPath.GetFileName(fileName).ReplaceFileNameInvalidChars();
            AppItem item = new AppItem(owner, UnixPath.Combine(owner.Device.StorageInfos.Card.RootPath,
                    UnixPath.Combine(appsFolder, fileName)));
            Add(item);
            // The id is assigned after Add and is the next value above every loaded or previously
            // added id.
            item.Id = ++maxId;
            return item;
        }

        public bool IsInstalled(IFileProvider source)
        {
            // Only a source that is an IFileSystemInfo with a non-empty name can match; any other
            // source reports not installed.
            IFileSystemInfo info = source as IFileSystemInfo;
            if (info != null)
            {
                string filename = info.Name;
                if (!string.IsNullOrEmpty(filename))
                {
                    // Looks in the archive at Apps/<name>.
                    return owner.Device.Archive.GetFileInfo(UnixPath.Combine(appsFolder, filename)).Exists;
                }
            }
            return false;
        }

        #region IAppItemList Members


        /// <summary>
        /// Scans every item without stopping, so when several items share a package name the last
        /// one is returned; returns null if none match.
        /// </summary>
        public IDeviceAppItem Find(string packageName)
        {
            IDeviceAppItem item = null;
            foreach (IDeviceAppItem deviceApp in this)
            {
                if (deviceApp.PackageName == packageName)
                {
                    item = deviceApp;
                }
            }
            return item;
        }

        #endregion
    }
}
