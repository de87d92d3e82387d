/*
 * Loads and saves the data entries of one app as a property-list file on the device, named after
 * that app's package. Load clears the list and rebuilds it from the file; save writes every item's
 * record back to the file. Add and Clear change only the in-memory list until a save is made.
 */
using System;

using ZALRELIN.Device.Base;
using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup
{
    class AppDataItemList
        : ReadWriteSyncItemList<AppDataItem, IAppDataItem>, IAppDataItemList
    {
        /// <summary>
        /// The {0} is filled with the owner's PackageName; for example, "com.example" gives
        /// "AppDatas/com.example.list".
        /// </summary>
        const string  AppsdataListName = @"AppDatas/{0}.list";

        AppItem owner;

        public AppDataItemList(AppItem owner)
        {
            this.owner = owner;
        }

        protected override bool OnLoad( AsyncTask task, object userState)
        {
            // The list is cleared first, so a load replaces the contents instead of appending; if
            // the file is missing or has no Appdatas, the list stays empty and the load still
            // reports success.
            base.ListClear();

            var content = owner.Owner.Device.FileManager.LoadPList<AppDataContent>(ListFileName);
            if (content != null && content.Appdatas != null)
            {
                AppDataItem item;
                foreach (var rec in content.Appdatas)
                {
                    item = new AppDataItem(owner, rec);
                    ListAdd(item);
                    // Changes are accepted right after each item is added, so items read from the
                    // file do not start out as pending changes.
                    item.AcceptChanges();
                }
            }

            return true;
        }

        protected override bool OnSave(AsyncTask task, object userState)
        {
            var content = new AppDataContent();

            // Changes are accepted before the records are gathered and before the write, so the
            // list reads as unchanged even when SavePList returns false.
            AcceptChanges();
            content.Appdatas = GetRecords<AppDataItemRecord>();

            var ret = owner.Owner.Device.FileManager.SavePList(this.ListFileName, content);

            // Set to Loaded whatever the write returned.
            this.syncState = SyncState.Loaded;

            return ret;
        }

        public IAppDataItem Add(string directory, string fullName, StoreMedium storeMedium)
        {
            var item = new AppDataItem(owner, directory, fullName, storeMedium);
            Add(item);
            return item;
        }

        public IAsyncTask Clear(SyncCompletedHandler completed, object userState)
        {
            base.Clear();
            // Only the in-memory list is cleared; the returned task is already complete and
            // reports success.
            return new DummyAsyncTask(true, completed, userState);
        }

        public string ListFileName { get { return String.Format(AppsdataListName, owner.PackageName); } }

        public bool HasAppdatas
        {
            get
            {
                // True when the list file for this package exists on the device, whether or not it
                // has been loaded.
                return owner.Owner.Device.FileManager.Exists(ListFileName);
            }
        }
    }
}
