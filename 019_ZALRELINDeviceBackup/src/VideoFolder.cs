/*
 * Video folder that owns a VideoList and points back to its VideoManager, which gives it the
 * device's FileManager and storage information. The store medium is computed once from the trimmed
 * path when the folder is built, and VideoList.Add copies it onto each video it creates.
 * AcceptChanges runs on the folder and then on its list, and GetThumbnail returns a DummyAsyncTask
 * built with false without touching files.
 */
using ZALRELIN.Device;
using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup {
  internal class VideoFolder : MediaFolder<VideoFolderRecord>, IVideoFolder {
    // Data members
    VideoManager owner;
    VideoList list;
    StoreMedium storeMedium;

    public VideoFolder(VideoManager owner, long id, string path, MediaFolderCategory category)
      : base(path, category) {
      this.owner = owner;
      list = new VideoList(this);
      Record.Id = id;
      storeMedium = Util.GetStoreMedium (owner.Device.StorageInfos, Path);
    }

    public VideoFolder(VideoManager owner, VideoFolderRecord record)
      : base(record) {
      this.owner = owner;
      // The list starts empty; VideoManager.OnLoad adds the stored videos to it after the folder
      // is built.
      list = new VideoList(this);
      storeMedium = Util.GetStoreMedium (owner.Device.StorageInfos, Path);
    }

    public override void AcceptChanges() {
      base.AcceptChanges();
      list.AcceptChanges();
    }

    public VideoManager Owner {
      get { return owner; }
    }

    protected override FileManager FileManager {
      get { return owner.Device.FileManager; }
    }

    #region IVideoFolder Members

    IVideoList IVideoFolder.Items {
      get { return list; }
    }

    public VideoList Items {
      get { return list; }
    }

    #endregion

    #region IObjectIdKeyDataItem Members

    public object Id {
      get { return Record.Id; }
    }

    #endregion

		#region Internal members

		internal StoreMedium StoreMedium
		{
      get { return storeMedium; }
    }

	  #endregion

    #region IThumbnailMedia Members

    public IAsyncTask GetThumbnail(ZALRELIN.Device.IFileConsumer storage, System.Drawing.Size resolution, SyncCompletedHandler completed, object userState) {
      return new DummyAsyncTask(false, completed, userState);
    }

    #endregion
  }
}
