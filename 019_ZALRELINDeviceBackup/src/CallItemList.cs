/*
 * Keeps a device's call log and moves it to and from one property-list file through the owning
 * manager's device. On load it rebuilds the items, remaps call types for some backups, and
 * remembers the highest id so Add can hand out the next one. On save it writes all records and
 * accepts changes only if the write succeeds. Find scans the items in order.
 */
using ZALRELIN.Device.Base;
using ZALRELIN.Device.Backup.Serialization;
using ZALRELIN.Device.Base.Utility;

namespace ZALRELIN.Device.Backup
{
    class CallItemList : ReadWriteSyncItemList<CallItem, ICallItem>, ICallItemList
    {
        #region 常量
        private const string CallListName = "Calllogs.list";
        #endregion

        #region 字段

        private CalllogManager owner;
		/// <summary>
		/// Highest id loaded or assigned so far. It is 0 on a fresh list, so the first added call
		/// gets 1.
		/// </summary>
		private int maxId;
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public CallItemList(CalllogManager owner)
        {
            this.owner = owner;
        }

        protected override bool OnSave(AsyncTask task, object userState)
        {
            CalllogContent content = new CalllogContent();
            content.Calllog = base.GetRecords<CalllogRecord>();
            bool ok;
            ok = this.owner.Device.FileManager.SavePList(CallListName, content);
            if (ok)
            {
                base.AcceptChanges();
            }

            return ok;
        }

        protected override bool OnLoad(AsyncTask task, object userState)
        {
            // Emptied first, so a missing file, or one with no call log, loads as an empty list
            // and still returns true.
            base.ListClear();

            CalllogContent content = this.owner.Device.FileManager.LoadPList<CalllogContent>(CallListName);
            if (content != null)
            {
                if (content.Calllog != null)
                {
                    // Remapping applies only when the backup's original platform is Windows and
                    // its manufacturer is not Apple, compared case-insensitively. Other backups
                    // keep their stored types.
                    bool compInOut = (owner.Device.DeviceInfo.OriginalOSPlatform == MobilePlatformID.Windows);
                    compInOut = compInOut && !(string.Equals(owner.Device.DeviceInfo.Manufacturer, "Apple", System.StringComparison.OrdinalIgnoreCase));
                    CallItem newItem;
                    foreach (CalllogRecord record in content.Calllog)
                    {
                        if (compInOut)
                        {
                            // Each stored type is rewritten from its type and duration. In becomes
                            // Miss. Out becomes In if the call lasted more than zero seconds,
                            // otherwise it stays Out. Miss becomes Reject if it lasted, otherwise
                            // it stays Miss. Reject and Block keep their values. For example, an
                            // Out record of 45 seconds loads as In, while one of 0 seconds stays
                            // Out.
                            switch (record.CallType)
                            {
                                case CallType.In:
                                    record.CallType = CallType.Miss;
                                    break;
                                case CallType.Out:
                                    if (record.Duration > 0)
                                    {
                                        record.CallType = CallType.In;
                                    }
                                    else
                                    {
                                        record.CallType = CallType.Out;
                                    }
                                    break;
                                case CallType.Miss:
                                    if (record.Duration > 0)
                                    {
                                        record.CallType = CallType.Reject;
                                    }
                                    else
                                    {
                                        record.CallType = CallType.Miss;
                                    }
                                    break;
                                case CallType.Reject:
                                    record.CallType = CallType.Reject;
                                    break;
                                case CallType.Block:
                                    record.CallType = CallType.Block;
                                    break;
                                default:
                                    break;
                            }
                        }

                        // The record, with its type possibly rewritten in place, becomes the
                        // item's record. The item is then marked as having no pending changes.
                        newItem = new CallItem(owner, record);
                        base.ListAdd(newItem);
                        newItem.AcceptChanges();
                        if (newItem.Id > maxId)
                        {
                            maxId = newItem.Id;
                        }
                    }
                }

                return true;
            }

            return true;
        }

        public ICallItem Add(string number, System.DateTime time, System.TimeSpan duration, CallType calltype)
        {
            CallItem newItem = new CallItem(owner, number, time, duration, calltype);
            // Ids count up per list, starting after the highest id seen among loaded records.
            newItem.Id = maxId = maxId + 1;
            base.Add(newItem);
            return newItem;
        }

        public ICallItem Find(int id)
        {
            // 一般通话记录数不多，因此使用简单的方式来查找
            ICallItem find = null;

            foreach (ICallItem item in this)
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
