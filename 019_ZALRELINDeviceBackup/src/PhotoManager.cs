/*
 * Keeps the device's photo folders and photos in memory and reports count and size statistics.
 * They are loaded from and saved to one property list through the device FileManager. Loading
 * rebuilds both lists from scratch, then loads favorites inside the same task. LoadStat reuses
 * Load and fills the stat item when it completes.
 */
namespace ZALRELIN.Device.Backup
{
  using ZALRELIN.Device.Backup.Serialization;
  using ZALRELIN.Device.Base;

  internal class PhotoManager : ReadWriteSync, IPhotoManager
  {
    const string PhotoListName = "Photos.list";
    /// <summary>
    /// The list starts with a "*" entry, and every caller receives this same array instance.
    /// </summary>
    private static string[] supportFileExtensions = new string[] { "*", "jpg", "jpeg", "gif", "png" };

    #region Fields

    private BackupDevice device;
    private PhotoFolderList folders;
    private FavoriteFolderList favorites;
    /// <summary>
    /// Highest photo Id seen while loading. It is never reset, so a reload can only keep or raise
    /// it.
    /// </summary>
    internal long maxId;

    #endregion

    #region Constructors

    public PhotoManager(BackupDevice device)
    {
      this.device = device;
      this.folders = new PhotoFolderList(this);
      this.favorites = new FavoriteFolderList(this);
    }

    #endregion

    #region Public implments

    private ZALRELIN.Device.Base.StatItem statItem = new ZALRELIN.Device.Base.StatItem();
    public IAsyncTask LoadStat(SyncCompletedHandler completed, object userState)
    {
      //Không có thay đổi, return luôn
      if (!statItem.IsDirtied || this.SyncState == SyncState.Initialized)
      {
        // The dummy task gets the same combined handlers as a real load, so OnStatLoaded stays on
        // the completion path.
        return new DummyAsyncTask(true, this.OnStatLoaded + completed, userState);
      }

      statItem.statState = SyncState.Initializing;
      return this.Load(this.OnStatLoaded + completed, userState);
    }

    void OnStatLoaded(object sender, SyncCompletedEventArgs e)
    {
      // On success the count and size come from the loaded folders and the item is marked clean.
      // On failure IsDirtied is left as it was, so the next call loads again.
      if (e.IsSuccessCompleted)
      {
        statItem.Count = this.folders.PhotoCount;
        statItem.Size = this.folders.TotalSize;
        statItem.statState = SyncState.Initialized;
        statItem.IsDirtied = false;
      }
      else { statItem.statState = SyncState.InitializeFailed; }
    }

    #endregion

    #region ReadWriteSync overrides

    protected override bool OnLoad(AsyncTask task, object userState)
    {
      // Both lists are emptied first, so a missing plist leaves no folders rather than stale ones.
      this.folders.ListClear();
      this.favorites.ListClear();
      PhotoContent content = this.device.FileManager.LoadPList<PhotoContent>(PhotoListName);
      if (content != null)
      {
        PhotoFolder folder;
        foreach (PhotoFolderRecord record in content.Folders)
        {
          folder = new PhotoFolder(this, record);
          this.folders.ListAdd(folder);
          // Accepting right after adding marks loaded folders and photos as unchanged, so only
          // later edits count as changes.
          folder.AcceptChanges();
          foreach (PhotoRecord item in record.Items)
          {
            Photo photo = new Photo(folder, item);
            folder.Items.ListAdd(photo);
            photo.AcceptChanges();
            if (item.Id > this.maxId) { this.maxId = item.Id; }
          }
        }
      }

      // Favorites load inside this task with no handlers. Their result is not checked, and the
      // load always reports success.
      task.ExecuteTask(this.favorites.GetLoadTask(null, null));
      return true;
    }

    protected override bool OnSave(AsyncTask task, object userState)
    {
      PhotoContent content = new PhotoContent();
      content.Folders = this.folders.GetRecords<PhotoFolderRecord>();
      foreach (PhotoFolder folder in this.Folders)
      {
        PhotoFolderRecord record = folder.Record;
        // Each folder's item changes are accepted while its records are collected, before the
        // write result is known. Folder changes are accepted only if SavePList succeeds.
        folder.Items.AcceptChanges();
        record.Items = folder.Items.GetRecords<PhotoRecord>();
      }

      bool value = this.device.FileManager.SavePList(PhotoListName, content);
      if (value) { this.folders.AcceptChanges(); }
      return value;
    }

    #endregion

    #region IPhotoManager members

    public BackupDevice Device
    {
      get { return this.device; }
    }

    public IPhotoFolderList Folders
    {
      get { return this.folders; }
    }

    public int PhotoCount
    {
      get
      {
        int count = 0;
        // Sums the item counts of every folder on each read; nothing is cached.
        foreach (IPhotoFolder folder in this.folders)
        {
          count += folder.Items.Count;
        }
        return count;
      }
    }

    public IFavoriteFolders FavoriteFolders
    {
      get { return this.favorites; }
    }

    public string[] SupportFileExtensions
    {
      get { return supportFileExtensions; }
    }

    public IEncodeParams EncodeParams
    {
      get
      {
        // Built on each read from the device screen size, for graphic media.
        return Conversion.EPEncodeParams.Build(this.Device.DeviceInfo.ScreenSize,
           MediaType.Graph, MobilePlatformID.ANY);
      }
    }

    public MediaCapacitability Capacitabilities
    {
      get
      {
        return MediaCapacitability.UpdateFavorite | MediaCapacitability.ModifyTime
            | MediaCapacitability.Thumbnail | MediaCapacitability.Edit;
      }
    }

    public IStatItem StatItem
    {
      get { return statItem; }
    }
    
    #endregion

    #region IMobilePrepareSaveSync members

    // Explicit interface definition
    IAsyncTask IMobilePrepareSaveSync.ClearAll(SyncCompletedHandler e, object h)
    {
      return base.ClearAll(e, h);
    }

    // Explicit interface definition
    IAsyncTask IMobilePrepareSaveSync.PrepareSave(PurposeOfPrepareSave e, SyncCompletedHandler h, object i)
    {
      return base.PrepareSave(e, h, i);
    }

    // Explicit interface definition
    IAsyncTask IMobilePrepareSaveSync.CheckSave(PurposeOfPrepareSave e, SyncCompletedHandler h, object i)
    {
      return base.CheckSave(e, h, i);
    }

    #endregion
  }
}
