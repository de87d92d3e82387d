/*
 * Owns the account, group, contact and label lists of one Symbian device, plus a single lazily
 * created ContactSDK that ContactList reaches through the SDK property. Load and ClearAll start
 * tasks built by ContactList and attach OnLoad, which marks the manager Loaded and bumps
 * syncVersion on completion. BeginTransaction, Rollback and Commit wrap the SDK's transaction
 * calls under lock(this). Each commit with an SDK present first calls NeedReload, so both manager
 * and list report Error until the next load. Dispose releases the SDK, and a later SDK access or
 * BeginTransaction creates a new one.
 */
using System;
using ZALRELIN.Device;
using ZALRELIN.ThirdParty.Nokia;

namespace ZALRELIN.Device.Symbian
{
    class ContactManager : IContactManager
    {
        private SymbianDevice device;
        private ContactAccountList accountList;
        private ContactGroupList groupList;
        private ContactList contactList;
        private ContactPropertyLabelList labelList;
        private SyncState syncState;
        private int syncVersion;
        private ContactSDK sdk;
        public ContactManager(SymbianDevice device)
        {
            this.device = device;
            this.accountList = new ContactAccountList(device);
            this.groupList = new ContactGroupList(this);
            this.contactList = new ContactList(this, device);
            this.labelList = new ContactPropertyLabelList();            
        }

        ~ContactManager()
        {
            // The finalizer also releases the SDK through Dispose(false), since the SDK is the
            // only resource this class holds.
            this.Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // The field is copied and nulled before Dispose is called, so a second call, from
            // Dispose or the finalizer, finds null and does nothing.
            ContactSDK sdk = this.sdk;
            if (sdk != null)
            {
                this.sdk = null;
                sdk.Dispose();
            }
        }

        public IAsyncTask ClearAll(SyncCompletedHandler callback, object userState)
        {
            this.syncState = SyncState.Loading;
            AsyncTask task = this.contactList.GetLoadAndClearTask(callback, userState);
            // OnClearAll is attached before Start, so it is registered by the time the task can
            // complete.
            task.Completed += new SyncCompletedHandler(this.OnClearAll);
            task.Start();
            return task;
        }

        private void OnClearAll(object sender, SyncCompletedEventArgs e)
        {
            this.OnLoad(sender, e);
        }

        public IAsyncTask PrepareSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
        {
            // None succeeds at once. Save loads only when the manager is not already Loaded. Clear
            // loads and deletes every contact through ClearAll. Any other value throws
            // ArgumentOutOfRangeException.
            switch (purpose)
            {
                case PurposeOfPrepareSave.None:
                    return new DummyAsyncTask(true, completed, userState);
                case PurposeOfPrepareSave.Save:
                    if (this.SyncState == SyncState.Loaded) return new DummyAsyncTask(true, completed, userState);
                    else return Load(completed, userState);
                case PurposeOfPrepareSave.Clear:
                    return ClearAll(completed, userState);
                default:
                    throw new ArgumentOutOfRangeException("Purpose");
            }
        }

        public IAsyncTask CheckSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
        {
            return null;
        }

        public IAsyncTask Load(SyncCompletedHandler callback, object userState)
        {
            this.syncState = SyncState.Loading;
            AsyncTask task = this.contactList.GetLoadTask(callback, userState);
            task.Completed += new SyncCompletedHandler(this.OnLoad);
            task.Start();
            return task;
        }

        private void OnLoad(object sender, SyncCompletedEventArgs e)
        {
            // e is not read: the manager becomes Loaded once the task completes, while ContactList
            // keeps its own Loaded or Error state.
            this.syncState = SyncState.Loaded;
            this.syncVersion += 1;
        }

        internal void NeedReload()
        {
            // Called by every commit that has an SDK. Marking manager and list as Error makes a
            // later PrepareSave with Save run a fresh Load.
            this.syncState = SyncState.Error;
            this.contactList.SyncState = SyncState.Error;            
            this.syncVersion += 1;
        }
        
        public bool InTransaction
        {
            get
            {
                // The field is read once into a local, so the null check and the call use the same
                // instance.
                ContactSDK sdk = this.sdk;
                return sdk != null && sdk.InTrasaction;
            }
        }

        public int BatchCount
        {
            get { return 50; }
        }

        public bool BeginTransaction()
        {
            lock (this)
            {
                // The SDK is created on first use; an existing one has its open work committed
                // before the new transaction begins.
                if (this.sdk == null)
                {
                    this.sdk = new ContactSDK(this);
                }
                else
                {
                    Commit(-1, null, null);
                }
                return this.sdk.BeginTrasaction();
            }
        }

        public void Rollback()
        {
            lock (this)
            {
                ContactSDK sdk = this.sdk;
                if (sdk != null)
                {
                    sdk.RollbackTrasaction();
                }
            }
        }

        public IAsyncTask Commit()
        {
            return Commit(-1, null, null);
        }
                
        public IAsyncTask Commit(int batchCount, SyncCompletedHandler callback, object userState)
        {
            lock (this)
            {
                bool result = true;
                ContactSDK sdk = this.sdk;
                if (sdk != null)
                {
                    // NeedReload runs before the commit, so state is Error even when the commit
                    // fails. The returned DummyAsyncTask carries the commit result, or true when
                    // no SDK exists.
                    this.NeedReload();
                    result = sdk.CommitTransaction();                    
                }
                return new DummyAsyncTask(result, callback, userState);
            }
        }

        internal ContactSDK SDK
        {
            get
            {
                // Creates the SDK on first access under the same lock as BeginTransaction and
                // Commit, so concurrent callers share one instance.
                lock (this)
                {
                    if (this.sdk == null)
                    {
                        this.sdk = new ContactSDK(this);
                    }
                    return this.sdk;
                }
            }
        }

        #region IContactManager 成员
        public IContactAccountList Accounts
        {
            get { return accountList; }
        }

        public ContactList Contacts
        {
            get { return contactList; }
        }

        IContactList IContactManager.Contacts
        {
            get { return contactList; }
        }

        public IContactGroupList Groups
        {
            get { return groupList; }
        }

        public IContactPropertyLabelList Labels
        {
            get { return labelList; }
        }

        public SyncState SyncState
        {
            get { return this.syncState; }
        }

        public int SyncVersion
        {
            get { return this.syncVersion; }
        }

        public MobileSyncSupports SyncSupports
        {
            get { return MobileSyncSupports.Load | MobileSyncSupports.Save; }
        }

        #endregion

        internal SymbianDevice Device
        {
            get { return device; }
        }

        public ContactCapacitabilities Capacitabibities
        {
            get { return ContactCapacitabilities.RecentlyContactSupport | ContactCapacitabilities.PictureSupport | ContactCapacitabilities.RingtoneSupport; }
        }
    }
}
