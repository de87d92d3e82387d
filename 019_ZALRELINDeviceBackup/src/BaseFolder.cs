/*
 * Base for folder items that keep their state in a record of type T. The Title, Category and Kind
 * properties read and write that record, and Assign copies those three from any IBaseFolder while
 * leaving Attributes alone. Save starts an asynchronous task and returns it, and the task's
 * completion accepts changes only on a finished result. Subclasses supply the FileManager and may
 * override OnSaveWork and Assign.
 */
using ZALRELIN.Device;

using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup {
  internal abstract class BaseFolder<T> : DataItem<T>, IMobileAssignable where T : BaseFolderRecord, new() {
    public BaseFolder() {
      // A folder built with no record starts as removable, temporary and read-only with the Custom
      // category; the record constructor keeps whatever the record already holds.
      Record.Attributes = MediaAttributes.Removable | MediaAttributes.Temporary | MediaAttributes.ReadOnly;
      Record.Category = MediaFolderCategory.Custom;
    }

    public BaseFolder(T record) : base(record) {
    }

    public BaseFolder(string name, MediaFolderCategory category) : this() {
      Record.Title = name;
      Record.Category = category;
    }

    public IAsyncTask Save(SyncItemCompletedHandler completed, object userState) {
      SyncItemAsyncTask asyncTask = new SyncItemAsyncTask(
        new AsyncTaskWorkCallback(OnSaveWork), null,
        new SyncCompletedHandler(OnSaveCompleted), userState, completed, this);
      asyncTask.Start();
      return asyncTask;
    }

    virtual protected bool OnSaveWork(AsyncTask task, object userState) {
      return true;
    }

    private void OnSaveCompleted(object sender, SyncCompletedEventArgs e) {
      // Changes are accepted only when the result is Finish; any other result leaves the folder's
      // pending changes in place.
      if (e.Result == SyncResult.Finish) {
        AcceptChanges();
      }
    }

    abstract protected FileManager FileManager { get; }

    #region IMobileAssignable Members

    virtual public void Assign(object source) {
      IBaseFolder baseFolder = source as IBaseFolder;
      if (baseFolder != null) {
        Title = baseFolder.Title;
        Category = baseFolder.Category;
        Kind = baseFolder.Kind;
      }
    }

    #endregion

    #region IBaseFolder Members

    public string Title {
      get { return Record.Title; }
      set { Record.Title = value; }
    }

    public MediaFolderCategory Category {
      get { return Record.Category; }
      set { Record.Category = value; }
    }

    public MediaFolderKind Kind {
      get { return Record.Kind; }
      set { Record.Kind = value; }
    }

    public MediaAttributes Attributes {
      get { return Record.Attributes; }
    }

    #endregion
  }
}
