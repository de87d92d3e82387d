/*
 * Holds the backup's browser-history entries and maps them to and from the "BrowserHistory.list"
 * plist through the device FileManager. OnLoad rebuilds the list from the file and records the
 * highest Id seen. Add then hands out the next Id above it. OnSave writes the records of every
 * entry and marks them unchanged only when the write succeeds.
 */
using System;
using ZALRELIN.Device.Backup.Serialization;
using ZALRELIN.Device.Base;

namespace ZALRELIN.Device.Backup {
    internal class BrowserHistoryList : ReadWriteSyncItemList<BrowserHistory, IBrowserHistory>, IBrowserHistoryList {
        //定数
        private const string BrowserHistoryListName = "BrowserHistory.list";

        //フィールド
        private BrowserHistoryManager owner;
        /// <summary>
        /// Highest Id loaded or assigned so far. Nothing in this class lowers it, so ids keep
        /// rising even after the list is cleared.
        /// </summary>
        int maxId = 0;

        public BrowserHistoryList(BrowserHistoryManager manager) {
            owner = manager;
        }

        /// <summary>
        /// If SavePList fails, the changes are not accepted, so the entries stay marked as changed
        /// for a later save.
        /// </summary>
        protected override bool OnSave(AsyncTask task, object userState) {
            BrowserHistoryContent content = new BrowserHistoryContent();
            content.Histories = GetRecords<BrowserHistoryRecord>();
            bool success = owner.Device.FileManager.SavePList(BrowserHistoryListName, content);
            if (success) {
                base.AcceptChanges();
            }
            return success;
        }

        /// <summary>
        /// Returns true even when no file could be read, which leaves an empty list. Example:
        /// records with ids 4, 9 and 2 raise maxId to 9. AcceptChanges marks each loaded entry as
        /// unchanged, so loading does not count as editing.
        /// </summary>
        protected override bool OnLoad(AsyncTask task, object userState) {
            base.ListClear();
            BrowserHistoryContent contents = owner.Device.FileManager.LoadPList<BrowserHistoryContent>(BrowserHistoryListName);
            if (contents != null) {
                BrowserHistory history;
                foreach (BrowserHistoryRecord record in contents.Histories) {
                    history = new BrowserHistory(owner, record);
                    if (history.Id > maxId) {
                        maxId = history.Id;
                    }
                    base.ListAdd(history);
                    history.AcceptChanges();
                }
            }
            return true;
        }

        #region IBrowserHistoryList Members

        /// <summary>
        /// Example: with maxId 9, the new entry gets Id 10 and maxId becomes 10.
        /// </summary>
        public IBrowserHistory Add(string title, string url, DateTime visitTime) {
            BrowserHistory history = new BrowserHistory(owner, title, url, visitTime);
            history.Id = ++maxId;
            Add(history);
            return history;
        }

        /// <summary>
        /// Linear scan that returns the first match, or null.
        /// </summary>
        public IBrowserHistory Find(int id) {
            foreach (IBrowserHistory history in this) {
                if (history.Id == id) {
                    return history;
                }
            }
            return null;
        }

        #endregion
    }
}
