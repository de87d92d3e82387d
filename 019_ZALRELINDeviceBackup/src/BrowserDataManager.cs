using System;
using System.Collections;
using System.Collections.Generic;

using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup
{
    /// <summary>
    /// Safari's cache entries and cookies, both kept in SafariData.list; Eraser removes the given
    /// items and writes the file again.
    /// </summary>
    internal class BrowserDataManager : IBrowserCacheManager, IBrowserCookieManager
    {
        const string SafariDataListName = "SafariData.list";

        BackupDevice device;
        DataItemList<BrowserCache, IBrowserCache> caches = new DataItemList<BrowserCache, IBrowserCache>();
        DataItemList<BrowserCookie, IBrowserCookie> cookies = new DataItemList<BrowserCookie, IBrowserCookie>();

        public BrowserDataManager(BackupDevice device)
        {
            this.device = device;
        }

        public IEnumerable<IBrowserCache> BrowserCacheList
        {
            get { return caches; }
        }

        public IEnumerable<IBrowserCookie> BrowserCookieList
        {
            get { return cookies; }
        }

        public IAsyncTask Load(SyncCompletedHandler completed, object userState)
        {
            AsyncTask task = new AsyncTask(LoadWork, null, completed, userState);
            task.Start();
            return task;
        }

        /// <summary>
        /// Items of the list that are not cache entries or cookies of this manager are skipped.
        /// </summary>
        public IAsyncTask Eraser(ICollection deleteList, SyncCompletedHandler completed, object userState)
        {
            AsyncTask task = new AsyncTask(EraseWork, deleteList, completed, userState);
            task.Start();
            return task;
        }

        /// <summary>
        /// Clears first so a reload replaces the items; a missing file gives empty lists.
        /// </summary>
        bool LoadWork(AsyncTask task, object userState)
        {
            caches.ListClear();
            cookies.ListClear();
            SafariDataContent content = device.FileManager.LoadPList<SafariDataContent>(SafariDataListName);
            if (content != null)
            {
                foreach (BrowserCacheRecord record in content.Caches ?? new BrowserCacheRecord[0])
                {
                    BrowserCache cache = new BrowserCache(record);
                    caches.ListAdd(cache);
                    cache.AcceptChanges();
                }
                foreach (BrowserCookieRecord record in content.Cookies ?? new BrowserCookieRecord[0])
                {
                    BrowserCookie cookie = new BrowserCookie(record);
                    cookies.ListAdd(cookie);
                    cookie.AcceptChanges();
                }
            }
            return true;
        }

        bool EraseWork(AsyncTask task, object userState)
        {
            foreach (object item in (ICollection)userState)
            {
                if (item is BrowserCache)
                {
                    caches.Remove((BrowserCache)item);
                }
                else if (item is BrowserCookie)
                {
                    cookies.Remove((BrowserCookie)item);
                }
            }

            SafariDataContent content = new SafariDataContent();
            content.Caches = caches.GetRecords<BrowserCacheRecord>();
            content.Cookies = cookies.GetRecords<BrowserCookieRecord>();
            bool ret = device.FileManager.SavePList(SafariDataListName, content);
            if (ret)
            {
                caches.AcceptChanges();
                cookies.AcceptChanges();
            }
            return ret;
        }
    }

    /// <summary>
    /// One cached page or file of Safari.
    /// </summary>
    internal class BrowserCache : DataItem<BrowserCacheRecord>, IBrowserCache
    {
        public BrowserCache(BrowserCacheRecord record) : base(record) { }

        public string Name { get { return Record.Name; } }

        public DateTime CreateTime { get { return Record.CreateTime; } }

        public long Size { get { return Record.Size; } }
    }

    /// <summary>
    /// One Safari cookie, shown by the page it belongs to.
    /// </summary>
    internal class BrowserCookie : DataItem<BrowserCookieRecord>, IBrowserCookie
    {
        public BrowserCookie(BrowserCookieRecord record) : base(record) { }

        public string PageTitle { get { return Record.PageTitle; } }

        public string PageUrl { get { return Record.PageUrl; } }
    }
}
