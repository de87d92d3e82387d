using System;
using ZALRELIN.Device.Base;

namespace ZALRELIN.Device.Android.Broken
{
/// <summary>
/// Represents a list of callog stored in DUT.
/// </summary>
    internal class CallItemList:DataItemList<CallItem, ICallItem>, ICallItemList
    {
        CallManager owner;
        SyncState syncState;

        MobileResLoadWay loadWay;

/// <summary>
/// Initializes a new instance of the <see cref="CallItemList"/> class with the specific owner <see cref="CallManager"/>.
/// </summary>
/// <param name="owner">The owner call list manager</param>
        public CallItemList(CallManager owner)
        {
            this.owner = owner;
        }

#region IMobileReadSync
/// <summary>
/// Starts the task that welcomes all instance id of this call list.
/// </summary>
/// <param name="callback">An optional delegate to receive async state change and errors</param>
/// <param name="userState">An optional user-defined object that is passed to the method</param>
/// <returns>An object represents the async task</returns>
        public IAsyncTask Load(SyncCompletedHandler callback, object userState)
        {
            return Load(50, null, callback, userState);
        }

/// <summary>
/// 通过不同方式加载信息
/// </summary>
/// <param name="loadWay"></param>
/// <param name="callback"></param>
/// <param name="userState"></param>
/// <returns></returns>
        public IAsyncTask Load(MobileResLoadWay loadWay, SyncCompletedHandler callback, object userState)
        {
            // The load way is stored but the load itself ignores it and always uses the same page
            // size of 50.
            this.loadWay = loadWay;
            return Load(50, null, callback, userState);
        }
#endregion

#region IMobilePageReadSync
/// <summary>
/// Starts the task that welcomes all instance id of this call list, and reports each page status.
/// </summary>
/// <param name="pageSize">Number of items of every page</param>
/// <param name="pageCompleted">An optional delegate to receive async page information</param>
/// <param name="callback">An optional delegate to receive async state change and errors</param>
/// <param name="userState">An optional user-defined object that is passed to the method</param>
/// <returns>An object represents the async task</returns>
        public IAsyncTask Load(int pageSize, SyncPageReadHandler pageCompleted, SyncCompletedHandler callback, object userState)
        {
            syncState = SyncState.Working;
            return AsyncTask.NewTask<int, SyncPageReadHandler>(string.Empty, LoadWorker, pageSize, pageCompleted, callback, userState)
                .Start(ExpectTaskState.NotWaitVoice);
        }

        /// <summary>
        /// Once Done, the list is kept and not reloaded; otherwise it is cleared, the phone
        /// database load runs if it has not already succeeded, then the call-log scan runs, then
        /// parsing.
        /// </summary>
        private bool LoadWorker(AsyncTask task, int pageSize, SyncPageReadHandler pageCompleted)
        {
            if (syncState == SyncState.Done)
            {
                return true;
            }

            bool result = false;

            base.ListClear();

            var loadPhoneDBtask = owner.Device.LoadPhoneDBtask;
            if (!loadPhoneDBtask.IsSuccessCompleted)
            {
                result = task.ExecuteTask(loadPhoneDBtask);
            }
            else
            {
                result = true;
            }

            if (result)
            {
                var dbTask = owner.Device.GetScanDBTask(Interop.DBScanType.CallLog);
                result = task.ExecuteTask(dbTask);
                if (result)
                {
                    ParseDB();
                    // Done is set only after a successful parse, so a failed scan lets the next
                    // Load try again.
                    syncState = SyncState.Done;
                }
            }
            return result;
        }

        private void ParseDB()
        {

            // Prefers the calls table; when that file is missing it uses the logs database with
            // its logs table.
            string dbPath = owner.Device.ScanCallsDBPath;
            string tableName = "calls";
            if (!System.IO.File.Exists(dbPath))
            {
                dbPath = owner.Device.ScanLogsDBPath;
                tableName = "logs";
            }
            using (AndroidCalllogDB db = new AndroidCalllogDB(dbPath, tableName, false))
            {
                if (db.Exists)
                {
                    CallItem item;
                    foreach (var record in db.GetItems())
                    {
                        item = new CallItem(owner, record);
                        base.ListAdd(item);
                        // Accepting changes right after adding marks loaded rows as unmodified.
                        item.AcceptChanges();
                    }
                }
            }
        }
#endregion

#region IMobileWriteSync

/// <summary>
/// Starts the task that save all items of this call list.
/// </summary>
/// <param name="callback">An optional delegate to receive async state change and errors</param>
/// <param name="userState">An optional user-defined object that is passed to the method</param>
/// <returns>An object represents the async task</returns>
/// <remarks>ZALRELIN does not implement this method.</remarks>
        public IAsyncTask Save(SyncCompletedHandler callback, object userState)
        {
            return Save(callback, null, userState);
        }

/// <summary>
/// Starts the task that save all items of this call list, and reports each instance can not be saved.
/// </summary>
/// <param name="allCompleted">An optional delegate to receive async state change and errors</param>
/// <param name="callback">An optional delegate to receive async information of each instance</param>
/// <param name="userState">An optional user-defined object that is passed to the method</param>
/// <returns>An object represents the async task</returns>
/// <remarks>ZALRELIN does not implement this method.</remarks>
        public IAsyncTask Save(SyncCompletedHandler allCompleted, SyncItemCompletedHandler callback, object userState)
        {
            return null;
        }

        void OnSaveItems(object sender, SyncCompletedEventArgs e)
        {
            if (e.Result == SyncResult.Success)
            {
                syncState = SyncState.Done;
            }
        }
#endregion

#region IMobileListReadSync
/// <summary>
/// Gets support of sync methods on MediaList object.
/// </summary>
/// <remarks>ZALRELIN can not save items on individual.</remarks>
        public MobileSyncMethods SupportSyncMethods
        {
            // Every sync method except per-item saving.
            get { return MobileSyncMethods.All & (~MobileSyncMethods.Item); }
        }
/// <summary>
/// Gets current sync state on the media database.
/// </summary>
        public SyncState SyncState
        {
            get { return syncState; }
            internal set { syncState = value; }
        }
#endregion

#region IMobileSync

/// <summary>
/// Gets current supports for sync on the MobileResourceList object.
/// </summary>
/// <remarks>ZALRELIN can not save items on individual.</remarks>
        public MobileSyncSupports SyncSupports
        {
            get { return MobileSyncSupports.Read; }
        }

#endregion

/// <summary>
/// Add a new call item.
/// </summary>
/// <param name="number">Phone number for this call item</param>
/// <param name="time">Call time</param>
/// <param name="duration">Duration of this call</param>
/// <param name="calltype"><see cref="CallType"/> of this call item</param>
/// <returns>Return object reference where successfully</returns>
        public ZALRELIN.Device.ICallItem Add(string number, System.DateTime time, System.TimeSpan duration, ZALRELIN.Device.CallType calltype)
        {
            CallItem item = new CallItem(owner, number, time, duration, calltype);
            this.Add(item);
            return item;
        }

/// <summary>
/// Finds an item with the specific id holded by this list.
/// </summary>
/// <param name="id">The specific id of which item to find</param>
/// <returns>Return this item if found, otherwise return null.</returns>
        public new CallItem Find(int id)
        {
            foreach (CallItem item in this)
            {
                if (item.Id == id)
                {
                    return item;
                }
            }
            return null;
        }

        ZALRELIN.Device.ICallItem ICallItemList.Find(int id)
        {
            return this.Find(id);
        }
    }
}
