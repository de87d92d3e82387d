/*
 * Owns a device's contact accounts, groups, contacts and property labels, and loads them all in
 * one background task. Load wraps OnLoadWorker, which clears the lists, makes sure the phone
 * database is loaded, runs the contact scan and then reads the scanned database in ParseDB.
 * syncState caches the outcome: once it is Completed, later loads and recovery preparation return
 * at once without reading again. The interface properties expose the same list instances as the
 * typed ones.
 */
using System;
using System.Collections.Generic;
using ZALRELIN.Device;
using ZALRELIN.Device.Android.Broken.Interop;
using ZALRELIN.Device.Android.Broken.Recovery;

namespace ZALRELIN.Device.Android.Broken
{
	internal class ContactManager : IContactManager
	{
        #region Constructor
        /// <summary>
        /// The group and contact lists receive this manager as their owner, which is how
        /// ContactGroupList.InitDict reaches back to Groups.
        /// </summary>
        public ContactManager(BrokenDevice device)
		{
            this.device = device;

            this.accounts = new ContactAccountList(device);
            this.groups = new ContactGroupList(this);
            this.contacts = new ContactList(this, device);
            this.labels = new ContactPropertyLabelList();
        }
        #endregion
        /// <summary>
        /// Defaults the page size to 50; the full overload does not use pageSize or pageCompleted.
        /// </summary>
        public IAsyncTask Load(SyncCompletedHandler completed, object userState)
        {
            return Load(50, null, completed, userState);
        }

        public IAsyncTask Load(int pageSize, SyncPageReadHandler pageCompleted, SyncCompletedHandler completed, object userState)
        {
            // The worker runs inside an AsyncTask with an empty name, and completed and userState
            // are handed to that task.
            return AsyncTask.NewTask(string.Empty, new AsyncTaskFunc(this.OnLoadWorker), completed, userState);
        }

        // 加载联系人数据
        private bool OnLoadWorker(AsyncTask task)
        {
            // A completed load is reused: returning true here keeps the lists exactly as they are.
            if (syncState == SyncState.Completed)
            {
                return true;
            }

            bool success = false;
            syncState = SyncState.Synchronizing;

            // All three lists are emptied before any database work, so a failed load leaves them
            // empty rather than holding entries from an earlier read.
            accounts.Clear();
            groups.ListClear();
            contacts.ListClear();

            // The phone database task belongs to the device and only runs here if it has not yet
            // completed successfully. Once it has succeeded, later loads skip it.
            var db = device.LoadPhoneDBtask;
            if (!db.IsSuccessCompleted)
            {
                success = task.ExecuteTask(db);
            }
            else
            {
                success = true;
            }

            if (success == true)
            {
                // The contact scan runs on every load that gets this far, and it must succeed
                // before ParseDB reads device.ScanContactDBPath.
                AsyncTask scanTask = device.GetScanDBTask(DBScanType.Contact);
                success = task.ExecuteTask(scanTask);
                if (success == true)
                {
                    ParseDB();
                    syncState = SyncState.Completed;
                }
            }
            // On any failure syncState stays at Synchronizing rather than Completed, so the next
            // Load repeats the whole sequence.
            return success;
        }

        /// <summary>
        /// Reads accounts first and then contact records from the scanned contact database; nothing
        /// is read when that database file does not exist.
        /// </summary>
        private void ParseDB()
        {
            using (ZALRELIN.Device.Base.Contacts.AndroidContactDB contactDB = new ZALRELIN.Device.Base.Contacts.AndroidContactDB(device.ScanContactDBPath, false))
            {
                if (contactDB.Exists)
                {
                    try
                    {
                        // accounts
                        using (System.Collections.Generic.IEnumerator<ZALRELIN.Device.Base.Contacts.BaseAccountRecord> enumerator = contactDB.GetAccounts().GetEnumerator())
                        {
                            ContactAccount contactAccount;
                            while (enumerator.MoveNext())
                            {
                                ZALRELIN.Device.Base.Contacts.BaseAccountRecord current = enumerator.Current;
                                // Names already in the list are skipped through the
                                // case-insensitive Find, so records named "Work" and "work" yield
                                // a single account.
                                if (Accounts.Find(current.name) == null)
                                {
                                    contactAccount = new ContactAccount(current);
                                    Accounts.Add(contactAccount);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // An error while reading accounts is logged, and contact records are still
                        // read below.
                        ZALRELIN.Common.Loger.Error(ex);
                    }

                    // items
                    Contact item;
                    using (System.Collections.Generic.IEnumerator<ZALRELIN.Device.Base.Contacts.BaseContactRecord> enumerator2 = contactDB.GetItems().GetEnumerator())
                    {
                        while (enumerator2.MoveNext())
                        {
                            ZALRELIN.Device.Base.Contacts.BaseContactRecord current2 = enumerator2.Current;
                            // Recovered records are always added, even when their id is already in
                            // the list; other records are added only for a new id. Because Find
                            // treats id 0 as absent, two non-recovered records with id 0 are both
                            // added, while two with id 7 give one contact.
                            if (current2.IsRecovered || Contacts.Find(current2.id) == null)
                            {
                                item = new Contact(this, current2);
                                Contacts.ListAdd(item);
                                item.AcceptChanges();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 加载联系人结果
        /// </summary>
        private void OnLoadContacts(object sender, SyncCompletedEventArgs args)
        {
            if (args.Result == SyncResult.Succeeded)
            {
                syncState = SyncState.Completed;
            }
            else
            {
                syncState = SyncState.Error;
            }
        }

        public IAsyncTask ClearAll(SyncCompletedHandler completed, object userState)
        {
            return null;
        }

        /// <summary>
        /// AnalysisFile needs no work and gets an already-finished dummy task. Recovery loads
        /// contacts only if they are not yet Completed. Remove goes to ClearAll, and any other
        /// value throws ArgumentOutOfRangeException.
        /// </summary>
        public IAsyncTask PrepareSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
        {
            switch (purpose)
            {
                case PurposeOfPrepareSave.AnalysisFile:
                    return new DummyAsyncTask(true, completed, userState);
                case PurposeOfPrepareSave.Recovery:
                    {
                        if (this.SyncState == SyncState.Completed)
                        {
                            return new DummyAsyncTask(true, completed, userState);
                        }
                        return Load(completed, userState);
                    }
                case PurposeOfPrepareSave.Remove:
                    return ClearAll(completed, userState);
                default:
                    throw new ArgumentOutOfRangeException("Purpose");
            }
        }

        public IAsyncTask CheckSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
        {
            return null;
        }

        #region Public properties
        public BrokenDevice Device
        {
            get { return device; }
        }

        public SyncState SyncState
        {
            get { return syncState; }
        }

        /// <summary>
        /// The sum of the three lists' versions; for example, 0 + 2 + 5 gives 7. Labels are not
        /// counted.
        /// </summary>
        public int SyncVersion
        {
            get { return accounts.SyncVersion + groups.SyncVersion + contacts.SyncVersion; }
        }

        public MobileSyncSupports SyncSupports
        {
            get { return MobileSyncSupports.Both; }
        }

        public ContactCapacitabilities Capacitabibities
        {
            get
            {
                return ContactCapacitabilities.BaseInfo |
                    ContactCapacitabilities.Accounts |
                    ContactCapacitabilities.Organizations |
                    ContactCapacitabilities.PhoneNumbers |
                    ContactCapacitabilities.Groups;
            }
        }

        IContactAccountList IContactManager.Accounts
        {
            get { return accounts; }
        }

        public ContactAccountList Accounts
        {
            get { return accounts; }
        }

        public ContactGroupList Groups
        {
            get { return groups; }
        }

        IContactGroupList IContactManager.Groups
        {
            get { return groups; }
        }

        public ContactList Contacts
        {
            get { return contacts; }
        }

        IContactList IContactManager.Contacts
        {
            get { return contacts; }
        }

        public ContactPropertyLabelList Labels
        {
            get { return labels; }
        }

        IContactPropertyLabelList IContactManager.Labels
        {
            get { return labels; }
        }
        #endregion
        BrokenDevice device;
        ContactList contacts;
        ContactGroupList groups;
        ContactAccountList accounts;
        ContactPropertyLabelList labels;
        SyncState syncState;
    }
}
