/*
 * Manages a device's video library as folders of videos that are saved to and loaded from the
 * plist file Videos.list through the device's FileManager. The OnLoad, OnSave and OnClear
 * overrides do the file work for the ReadWriteSync base. LoadStat reuses that load to fill a
 * StatItem with the video count and total size. The folder list is created with this manager as
 * its owner, and every folder and video reaches the device through it.
 */
using System;

using ZALRELIN.Device;
using ZALRELIN.Device.Backup.Serialization;
using ZALRELIN.Device.Backup.Serialization.SqlSchema;
using ZALRELIN.Device.Base;

namespace ZALRELIN.Device.Backup {
  internal class VideoManager : ReadWriteSync, IVideoManager, IMobileResManager {
    // Data members
    private const string VideoListName = "Videos.list";
    BackupDevice device;
    VideoFolderList folders;
    StatItem statItem = new StatItem ();

    public VideoManager(BackupDevice device) {
      this.device = device;
      folders = new VideoFolderList(this);
    }

    public IAsyncTask LoadStat(SyncCompletedHandler completed, object userState) {
      // When the manager is already synced, no load runs: a DummyAsyncTask gets the combined
      // handler, which calls OnStatLoaded before the caller's completed.
      if (SyncState == SyncState.OK)
        return new DummyAsyncTask(true, new SyncCompletedHandler(OnStatLoaded) + completed, userState);

      statItem.statState = SyncState.Processing;
      return base.Load(new SyncCompletedHandler(OnStatLoaded) + completed, userState);
    }

    private void OnStatLoaded(object sender, SyncCompletedEventArgs e) {
      // On success the stat is rebuilt from the loaded folders and marked clean; on failure only
      // its state changes, so the old count and size stay.
      if (e.IsSuccessCompleted) {
        statItem.Count = folders.VideoCount;
        statItem.Size = folders.TotalSize;
        statItem.statState = SyncState.OK;
        statItem.IsDirtied = false;
      } else {
        statItem.statState = SyncState.IOError;
      }
    }

    protected override bool OnSave(AsyncTask task, object userState) {
      VideoContent list = new VideoContent();

      list.Folders = folders.GetRecords<VideoFolderRecord>();

      // Item lists are accepted here, before the write, while the folders are accepted only after
      // SavePList returns true; each folder record is also given its items' records.
      foreach (VideoFolder folder in Folders) {
        VideoFolderRecord record = folder.Record;

        folder.Items.AcceptChanges();
        record.Items = folder.Items.GetRecords<VideoRecord>();
      }

      bool isSave = device.FileManager.SavePList(VideoListName, list);
      
      if (isSave) {
        folders.AcceptChanges();
      }

      return isSave;
    }
    
    protected override bool OnLoad(AsyncTask task, object userState) {
      // The list is emptied first, so when LoadPList returns null the manager ends with no folders
      // and still reports success.
      folders.ListClear();

      VideoContent list = device.FileManager.LoadPList<VideoContent> (VideoListName);
      if (list != null) {
        foreach (VideoFolderRecord folderRecord in list.Folders) {
          VideoFolder folder = new VideoFolder (this, folderRecord);
          folders.ListAdd (folder);
          // Each folder, and later each video, is added with ListAdd and accepted right away, so
          // the restored library starts in an accepted state.
          folder.AcceptChanges();

          foreach (VideoRecord itemRecord in folderRecord.Items) {
            Video video = new Video (folder, itemRecord);
            folder.Items.ListAdd (video);
            video.AcceptChanges ();
          }
        }
      }
      return true;
    }

    protected override bool OnClear(AsyncTask task, object userState) {
      folders.ListClear();

      return true;
    }

    public BackupDevice Device {
      get { return device; }
    }

    #region IVideoManager Members

    public IVideoFolderList Folders {
      get { return folders; }
    }

    public int VideoCount {
      get {
        int total = 0;
        foreach (IVideoFolder videoFolder in folders) {
          total += videoFolder.Items.Count;
        }
        return total;
      }
    }
    #endregion

    /// <summary>
    /// The getter returns this array without copying it, so every caller shares the one static
    /// instance.
    /// </summary>
    private static string[] supportFileExtensions = new string[] {
                                                                   "*", "mp4", "3gp", "m4v", "mov", "m4p"};

    #region IMobileMediaManager Members

    public IFavoriteFolders FavoriteFolders {
      get { return null; }
    }

    public string[] SupportFileExtensions {
      get { return supportFileExtensions; }
    }

    public IEncodeParams EncodeParams {
      get {
        // A new value is built on each read from the device's screen size, for video, on the
        // default platform.
        return ZALRELIN.Conversion.EPEncodeParams.Build (device.DeviceInfo.ScreenSize, MediaType.Video, MobilePlatformID.Default);
      }
    }

    public MediaCapacitability Capacitabilities {
      get {
        return MediaCapacitability.Delete | MediaCapacitability.Save | MediaCapacitability.Category | MediaCapacitability.Convert;
      }
    }
    #endregion

    #region IMobileResManager Members

    public bool StatFastLoad {
      get { return true; }
    }

    public IStatItem StatItem {
      get { return statItem; }
    }
    #endregion

    #region IMobilePrepareSaveSync Members

    IAsyncTask IMobilePrepareSaveSync.ClearAll(SyncCompletedHandler e, object h) {
      return base.ClearAll (e, h);
    }

    IAsyncTask IMobilePrepareSaveSync.PrepareSave(PurposeOfPrepareSave e, SyncCompletedHandler h, object i) {
      return base.PrepareSave (e, h, i);
    }

    IAsyncTask IMobilePrepareSaveSync.CheckSave(PurposeOfPrepareSave e, SyncCompletedHandler h, object i) {
      return base.CheckSave (e, h, i);
    }

    #endregion
  }
}
