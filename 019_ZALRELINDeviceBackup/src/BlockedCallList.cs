/*
 * Keeps a backup's blocked-call items and moves them to and from one property-list file through
 * the owner's device file manager. OnLoad rebuilds the list from that file and records the highest
 * id it sees, and Add continues counting from there. OnSave writes every record back and accepts
 * the pending changes only when the write succeeds. Find does a linear scan by id.
 */
using System.Security.Cryptography;

using ZALRELIN.Device.Backup.Serialization;
using ZALRELIN.Device.Base;

namespace ZALRELIN.Device.Backup
{
    /// <summary>
    /// 排除列表
    /// </summary>
    class BlockedCallList : ReadWriteSyncItemList<BlockedCallItem, IBlockedCallItem>, IBlockedCallList
    {
        #region 常量
        private const string BlockedCallListName = "BlockedCallList.list";

        #endregion

        #region 字段

        private BlockedListManager owner;
		/// <summary>
		/// Highest id loaded or handed out so far. It starts at 0, so the first Add on an empty
		/// list yields 1.
		/// </summary>
		private int maxId;
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public BlockedCallList(BlockedListManager owner)
        {
            this.owner = owner;
        }

        protected override bool OnSave(AsyncTask task, object userState)
        {
            BlockedCallContent content = new BlockedCallContent();
            content.BlockedList = base.GetRecords<BlockedCallRecord>();
            bool ok;
            ok = this.owner.Device.FileManager.SavePList(BlockedCallListName, content);
            if (ok)
            {
                // Changes are accepted only after a successful write, so they stay pending if the
                // file could not be written.
                base.AcceptChanges();
            }

            return ok;
        }

        protected override bool OnLoad(AsyncTask task, object userState)
        {
            // The list is emptied first, so a missing file still ends in an empty list and a true
            // result.
            base.ListClear();

            BlockedCallContent content = this.owner.Device.FileManager.LoadPList<BlockedCallContent>(BlockedCallListName);
            if (content != null)
            {
                if (content.BlockedList != null)
                {
                    BlockedCallItem newItem;
                    foreach (BlockedCallRecord record in content.BlockedList)
                    {
                        newItem = new BlockedCallItem(owner, record);
                        base.ListAdd(newItem);
                        if (newItem.Id > maxId)
                        {
                            maxId = newItem.Id;
                        }
                        // Each item read from the file starts with no pending changes.
                        newItem.AcceptChanges();
                    }
                }

                return true;
            }

            return true;
        }


        public IBlockedCallItem Add(string number, string unCanonNumber)
        {
            BlockedCallItem newItem = new BlockedCallItem(owner, number, unCanonNumber);
            // A new id is maxId + 1, starting at 1. maxId includes the ids of loaded records.
            newItem.Id = maxId = maxId + 1;
            base.Add(newItem);
            return newItem;
        }

        public IBlockedCallItem Find(int id)
        {
            IBlockedCallItem find = null;

            foreach (IBlockedCallItem item in this)
            {
                if (item.Id == id)
                {
                    find = item;
                    break;
                }
            }

            return find;
        }
    }
}
