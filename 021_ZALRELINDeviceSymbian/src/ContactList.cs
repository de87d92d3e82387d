/*
 * Keeps the in-memory list of a device's contacts and moves it to and from the device through the
 * ContactSDK held by the owning ContactManager. Loading clears the list, fills it from the SDK and
 * reports progress from 50 to 100 percent. Saving runs one save task per changed contact under a
 * MultiAsyncTask. The clear path loads every contact, deletes each one, saves those deletions and
 * commits, all inside one manager transaction. syncState and syncVersion record the outcome of
 * each load or save.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using ZALRELIN.Device;

namespace ZALRELIN.Device.Symbian
{
    class ContactList : DataItemList<Contact, IContact>, IContactList
    {
        private ContactManager owner;
        private SymbianDevice device;
        private SyncState syncState;
        private int syncVersion;
       

        /// <summary>
        /// Shared by every ContactList instance; it holds only the id most recently handed out by
        /// Add().
        /// </summary>
        private static int rainid; 

        internal ContactList(ContactManager owner, SymbianDevice device)
        {
            this.owner = owner;
            this.device = device;
        }

        #region IDataItemList<IContact> 成员

        public IContact Add()
        {
            Contact c = new Contact(owner);
            // The id comes from a new Random seeded with a fresh Guid's hash; Random.Next yields a
            // value from 0 up to int.MaxValue - 1.
            Random random = new Random(System.Guid.NewGuid().GetHashCode());
            rainid = random.Next();
            c.Id = rainid;            
            Add(c);
            return c;
        }

        public IContact Add(string givenName, string middleName, string familyName)
        {
            // Reuses Add(), so the contact already has its random id and is in the list before the
            // names are set.
            IContact c = Add();
            c.GivenName = givenName;
            c.MiddleName = middleName;
            c.FamilyName = familyName;
            return c;
        }

        public IContact FindByNumber(string number)
        {
            // Returns the first contact, in list order, that has any phone number equal to number
            // ignoring case, or null when none matches. The compare is whole-string, so "+12" and
            // "12" do not match.
            foreach (Contact c in this)
            {                
                foreach (IContactNormalProperty prop in c.PhoneNumbers)
                {
                    if (string.Compare(prop.Value, number, true) == 0) return c;
                }
            }
            return null;
        }


		#endregion

        /// <summary>
        /// Explicit IContactList implementation that forwards to the public Find, which returns the
        /// concrete Contact.
        /// </summary>
        IContact IContactList.Find(int id)
        {
            return Find(id);
        }

        /// <summary>
        /// 查找指定的Conact对象
        /// </summary>
        /// <param name="id">编号</param>
        /// <returns>
        /// 指定的IContact对象</returns>
        public Contact Find(int id)
        {
            // Linear scan in list order: the first contact whose Id equals id is returned, or null
            // if there is none.
            foreach (Contact c in this)
            {
                if (c.Id == id) return c;
            }
            return null;
        }
        #region IContactList 成员

        public IAsyncTask Load(SyncCompletedHandler callback, object userState)
        {
            // State is set to Loading before the task starts, so it reads Loading while
            // LoadContacts runs; LoadContacts then replaces it with Loaded or Error.
            this.syncState = SyncState.Loading;
            AsyncTask task = this.GetLoadTask(callback, userState);
            task.Start();
            return task;
        }

        internal AsyncTask GetLoadTask(SyncCompletedHandler callback, object userState)
        {
            // The task is built but not started, so ContactManager can attach its own Completed
            // handler before calling Start.
            AsyncTask task = new AsyncTask(this.LoadContacts, null, callback, userState);
            return task;
        }

        internal AsyncTask GetLoadAndClearTask(SyncCompletedHandler complted1, object userState)
        {
            AsyncTask task = new AsyncTask(this.LoadAndClearContacts, null, complted1, userState);
            return task;
        }

        /// <summary>
        /// Body of the task built by GetLoadAndClearTask. Inside a manager transaction it loads all
        /// contacts, marks each one deleted, saves and waits, then empties the list and commits.
        /// Unlike LoadContacts, a failure sets Error and is rethrown as an ArgumentException that
        /// carries only the message.
        /// </summary>
        private bool LoadAndClearContacts(AsyncTask task, object userState)
        {
            bool loaded = false;
            this.ListClear();
            try
            {
                this.owner.BeginTransaction();
                ContactSDK sdk = this.owner.SDK;
                sdk.ProgressChanged = task.OnProgress;
                List<Contact> contacts = sdk.LoadItems(0, 50);
                task.OnProgress(50);
                int i = 0;
                int lastPercent = 50;
                foreach (Contact contact in contacts)
                {
                    i++;
                    this.ListAdd(contact);
                    contact.AcceptChanges();

                    // Maps the second half of the progress range onto the contacts added. With 200
                    // contacts, i = 4 gives 50 + 200 / 200 = 51, and the last contact gives 100.
                    // Only changed values are reported. An empty list skips the loop, so it never
                    // divides by zero.
                    int percent = 50 + (i * 100 / 2) / contacts.Count;
                    if (percent != lastPercent)
                    {
                        task.OnProgress(percent);
                        lastPercent = percent;
                    }
                }
                this.syncVersion++;
                this.syncState = SyncState.Loaded;
                // Each loaded contact is marked for deletion before Save, which builds its tasks
                // from GetChanges.
                foreach (Contact c in this)
                {
                    c.Delete();
                }
                IAsyncTask t = this.Save(null, null);
                // WaitDone blocks this task until the nested save finishes, so clearing and
                // committing happen only after it.
                t.WaitDone();
                t = null;
                this.ListClear();
                // loaded is read before Commit, because Commit calls the manager's NeedReload,
                // which sets this list's SyncState to Error.
                loaded = this.syncState == SyncState.Loaded;
                this.owner.Commit(-1, null, null);
            }
            catch (Exception ex)
            {
                this.syncState = SyncState.Error;
                throw new ArgumentException(ex.Message); 
            }
            return loaded;
        }



        internal bool LoadContacts(AsyncTask task, object userState)
        {
            // The list is emptied first, so after a failure it is empty or partly filled and
            // SyncState is Error.
            this.ListClear();
            try
            {
                ContactSDK sdk = this.owner.SDK;
                sdk.ProgressChanged = task.OnProgress;
                List<Contact> contacts = sdk.LoadItems(0, 50);
                task.OnProgress(50);
                int i = 0;
                int lastPercent = 50;
                foreach (Contact contact in contacts)
                {
                    i++;
                    this.ListAdd(contact);
                    contact.AcceptChanges();

                    int percent = 50 + (i * 100 / 2) / contacts.Count;
                    if (percent != lastPercent)
                    {
                        task.OnProgress(percent);
                        lastPercent = percent;
                    }
                }
                this.syncVersion++;
                this.syncState = SyncState.Loaded;
            }
            catch (Exception ex)
            {
                this.syncState = SyncState.Error;
                // Errors are only traced and not thrown; the caller sees a failure through the
                // false return and through SyncState.
                Trace.WriteLine("LoadContact Error: " + ex.Message); 
            }
            return this.syncState == SyncState.Loaded;
        }

        public IAsyncTask Save(SyncCompletedHandler callback, object userState)
        {
            return Save(callback, null, userState);
        }

        public IAsyncTask Save(SyncCompletedHandler allCompleted, SyncItemCompletedHandler itemCompleted, object userState)
        {
            // Saving is set before any child task runs; OnSaveContacts replaces it with Loaded or
            // Error once all children finish.
            this.syncState = SyncState.Saving;
            MultiAsyncTask task = new MultiAsyncTask(this.OnSaveContacts, allCompleted, itemCompleted, userState);
            foreach (Contact contact in GetChanges())
            {
                // Each changed contact gets its own save task with the same itemCompleted handler;
                // with no changes the MultiAsyncTask starts with no children.
                AsyncTask ct = contact.GetSaveTask(itemCompleted, null); 
                task.Add(ct);
            }
            task.Start();
            return task;
        }

        private void OnSaveContacts(object sender, SyncCompletedEventArgs e)
        {
            SyncResult result = e.Result; 
            if (result == SyncResult.Successfully)
            {
                this.syncState = SyncState.Loaded;
            }
            else
            {
                this.syncState = SyncState.Error;
            }
            // syncVersion is bumped after both success and failure, so every finished save counts
            // as a new version.
            this.syncVersion += 1;
        }

        public MobileSyncMethods SupportSyncMethods
        {
            get { return MobileSyncMethods.Sync; }
        }

        public SyncState SyncState
        {
            get { return this.syncState; }
            internal set { this.syncState = value; }
        }

        public MobileSyncSupports SyncSupports
        {
            get { return MobileSyncSupports.Load | MobileSyncSupports.Save; }
        }

        #endregion
    }
}
