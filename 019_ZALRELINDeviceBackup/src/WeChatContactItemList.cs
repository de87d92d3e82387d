/*
 * Keeps the WeChat contacts in memory and stores them in one property-list file on the device,
 * found through the owning WeChatManager. A load clears the list and rebuilds it from the file's
 * Contacts; a save writes every item's record back and accepts changes only when the write
 * succeeds. Lookup by user name is a linear, case-insensitive scan, and the explicit interface
 * members pass through to the typed methods.
 */
using System;

using ZALRELIN.Device.Base;
using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup
{
    class WeChatContactItemList
        : ReadWriteSyncItemList<WeChatContactItem, IWeChatContactItem>, IWeChatContactItemList
    {
        /// <summary>
        /// A fixed file name: every manager reads and writes this same file through its device's
        /// FileManager.
        /// </summary>
        const string ContactListName = "WeChatContacts.list";

        WeChatManager wechatManager;

        internal WeChatContactItemList(WeChatManager manager)
        {
            this.wechatManager = manager;
        }

        /// <summary>
        /// Replaces the whole list; when content is null the list is left empty, and each rebuilt
        /// item has its changes accepted so that it does not count as a pending change.
        /// </summary>
        private void LoadContent(WeChatContent content)
        {
            ListClear();

            if (content != null)
            {
                WeChatContactItem item;
                foreach (WeChatContactRecord rec in content.Contacts)
                {
                    item = new WeChatContactItem(wechatManager, rec);
                    ListAdd(item);
                    item.AcceptChanges();
                }
            }
        }

        protected override bool OnLoad( AsyncTask task, object userState)
        {
            // The load always reports success, even when the file could not be read and content is
            // null.
            WeChatContent content = Owner.Device.FileManager.LoadPList<WeChatContent>(ContactListName);
            LoadContent(content);
            return true;
        }

        protected override void OnStatLoaded(object sender, SyncCompletedEventArgs e)
        {
            base.OnStatLoaded(sender, e);
        }


        protected override bool OnSave( AsyncTask task, object userState)
        {
            WeChatContent content = new WeChatContent();

            content.Contacts = GetRecords<WeChatContactRecord>();

            bool ret = Owner.Device.FileManager.SavePList(ContactListName, content);

            // If the write fails, the items keep their pending changes, so a later save can try
            // again.
            if (ret) AcceptChanges();

            return ret;
        }


        IWeChatContactItem IWeChatContactItemList.Find(string userName)
        {
            return Find(userName);
        }

        /// <summary>
        /// Returns the first item whose UserName matches using the invariant culture and ignoring
        /// case; for example, "Alice" finds "alice". Returns null when there is no match.
        /// </summary>
        public WeChatContactItem Find(string userName)
        {
            foreach (WeChatContactItem item in this)
            {
                if (item.UserName.Equals(userName, StringComparison.InvariantCultureIgnoreCase))
                {
                    return item;
                }
            }
            return null;
        }


        protected override void OnItemChanged(DataItemChangeEventArgs e)
        {
            base.OnItemChanged(e);
        }

        /// <summary>
        /// Builds the item against this list's manager and adds it through Add, so it is tracked as
        /// a change until the next save.
        /// </summary>
        public WeChatContactItem Add(string  wechatid, string userName, WechatContactType type, int flag, string encodename)
        {
            WeChatContactItem item = new WeChatContactItem(wechatManager, wechatid, userName, type, flag, encodename);
            this.Add(item);
            return item;
        }

        IWeChatContactItem IWeChatContactItemList.Add(string  wechatid, string userName, WechatContactType type, int flag, string encodename)
        {
            return Add(wechatid, userName, type, flag, encodename);
        }

        public WeChatManager Owner { get { return wechatManager; } }
    }
}
