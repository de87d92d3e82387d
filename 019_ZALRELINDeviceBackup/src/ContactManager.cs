/*
 * Groups a backup device's contact data into four sub-lists (accounts, groups, property labels,
 * contacts), each built with a back-reference to this manager. Load runs the four load tasks as
 * one combined task, and its completion sets the shared sync state to Valid or Error. ClearAll
 * empties every list at once and marks the state Valid. PrepareSave picks between doing nothing,
 * reloading or clearing, based on that state and the save purpose. The sync version and the
 * statistics come from the sub-lists.
 */
using System;

using ZALRELIN.Device.Base;
using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup {
  internal class ContactManager :
       IContactManager, IMobileResManager, IMobileReadSync,
       IMobilePrepareSaveSync, IMobileStatistics {

    #region 附加属性
    BackupDevice device;
    ContactList contactList;
    ContactGroupList groupList;
    ContactAccountList accountList;
    ContactPropertyLabelList labelList;
    private SyncState syncState;
    #endregion

    #region 构造函数
    public ContactManager(BackupDevice device) {
      this.device = device;
      contactList = new ContactList(this);
      groupList = new ContactGroupList(this);
      accountList = new ContactAccountList(this);
      labelList = new ContactPropertyLabelList(this);
    }
    #endregion

    #region IContactManager Members

    public IContactList Contacts {
      get { return contactList; }
    }
    public IContactGroupList Groups {
      get { return groupList; }
    }

    public IContactAccountList Accounts {
      get { return accountList; }
    }

    public IContactPropertyLabelList Labels {
      get { return labelList; }
    }

    public ContactCapacitabilities Capacitabibities {
      get { return ContactCapacitabilities.All; }
    }

    #endregion

    #region IMobileResManager Members

    public IAsyncTask Load(SyncCompletedHandler callback, object userState) {
      // The sub-tasks get null callbacks, so completion is reported only by the combined task:
      // OnLoaded updates the internal state, then the caller's callback is passed through.
      MultiAsyncTask multiTask = new MultiAsyncTask(OnLoaded, callback, null, userState);
      multiTask.Add(this.accountList.GetLoadTask(null, null));
      multiTask.Add(this.groupList.GetLoadTask(null, null));
      multiTask.Add(this.labelList.GetLoadTask(null, null));
      multiTask.Add(this.contactList.GetLoadTask(null, null));
      multiTask.Start();
      return multiTask;
    }

    /// <summary>
    /// Any result other than Success counts as Error, so a later SaveConnected prepare sees a
    /// non-Valid state and reloads.
    /// </summary>
    void OnLoaded(object sender, SyncCompletedEventArgs e) {
      if (e.Result == SyncResult.Success) {
        this.syncState = SyncState.Valid;
      } else {
        this.syncState = SyncState.Error;
      }
    }

    /// <summary>
    /// Clearing happens synchronously before returning, and the DummyAsyncTask is built with true,
    /// so callers can handle it the same way as the task from Load.
    /// </summary>
    public IAsyncTask ClearAll(SyncCompletedHandler callback, object userState) {
      accountList.Clear();
      contactList.ListClear();
      groupList.ListClear();
      labelList.Clear();
      this.syncState = SyncState.Valid;
      return new DummyAsyncTask(true, callback, userState);
    }

    #endregion

    #region IMobileSaveSync Members

    /// <summary>
    /// SaveAll needs no preparation. SaveConnected reloads only when the last load or clear did not
    /// leave the state Valid. SaveSomeData starts from empty lists. Any other purpose throws.
    /// </summary>
    public IAsyncTask PrepareSave(PurposeOfPrepareSave purpose,
                                  SyncCompletedHandler completed, object userState) {
      switch (purpose) {
        case PurposeOfPrepareSave.SaveAll:
          return new DummyAsyncTask(true, completed, userState);
        case PurposeOfPrepareSave.SaveConnected:
          if (this.SyncState == SyncState.Valid)
            return new DummyAsyncTask(true, completed, userState);
          return this.Load(completed, userState);
        case PurposeOfPrepareSave.SaveSomeData:
          return this.ClearAll(completed, userState);
        default:
          throw new ArgumentOutOfRangeException("Purpose");
      }
    }

    public IAsyncTask CheckSave(PurposeOfPrepareSave purpose,
                                SyncCompletedHandler completed, object userState) {
      return null;
    }

    #endregion

    #region IInnerContactManager Members

    public BackupDevice Device {
      get { return device; }
    }

    #endregion

    #region IMobileSync Members

    public SyncState SyncState {
      get { return this.syncState; }
    }

    /// <summary>
    /// The version is the sum of the four lists' versions; for example, 1, 2, 0 and 3 give 6. A
    /// change in any single list's version changes the total.
    /// </summary>
    public int SyncVersion {
      get {
        return accountList.SyncVersion + groupList.SyncVersion +
          labelList.SyncVersion + contactList.SyncVersion;
      }
    }

    public MobileSyncSupports SyncSupports {
      get { return MobileSyncSupports.FileSync | MobileSyncSupports.ConnectedSync; }
    }

    /// <summary>
    /// Statistics cover only the contact list; accounts, groups and labels are not counted.
    /// </summary>
    public IStatItem StatItem {
      get { return contactList.StatItem; }
    }

    public IAsyncTask LoadStat(SyncCompletedHandler completed, object userState) {
      return contactList.LoadStat(completed, userState);
    }

    #endregion

  }
}
