/*
 * Photo folder that owns a PhotoList of its items and a back reference to its PhotoManager,
 * through which it reaches the device's FileManager and storage information. The store medium is
 * worked out once from the folder path at construction, and PhotoList.Add hands it to each photo
 * it creates. Accepting changes runs on the folder and then on its list. Thumbnail requests return
 * a DummyAsyncTask built with false and do no file work here.
 */
using System.Drawing;

using ZALRELIN.Device;
using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup {
  internal class PhotoFolder : MediaFolder<PhotoFolderRecord>, IPhotoFolder, IThumbnailMedia {
    // Data members
    PhotoManager owner;
    PhotoList list;
    StoreMedium storeMedium;

    public PhotoFolder(PhotoManager owner, long id, string path, MediaFolderCategory category)
      : base(path, category) {
      this.owner = owner;
      list = new PhotoList(this);
      Record.Id = id;
      // Path is already set by the MediaFolder base constructor, which runs before this body, so
      // the lookup sees the trimmed path.
      storeMedium = Util.GetStoreMedium (owner.Device.StorageInfos, Path);
    }

    public PhotoFolder(PhotoManager owner, PhotoFolderRecord record)
      : base(record) {
      this.owner = owner;
      list = new PhotoList(this);
      storeMedium = Util.GetStoreMedium(owner.Device.StorageInfos, Path);
    }

    public override void AcceptChanges() {
      base.AcceptChanges();
      list.AcceptChanges();
    }

    public PhotoManager Owner {
      get { return owner; }
    }

    protected override FileManager FileManager {
      get { return owner.Device.FileManager; }
    }

    #region IPhotoFolder Members

    IPhotoList IPhotoFolder.Items {
      get { return list; }
    }

    public PhotoList Items {
      get { return list; }
    }

    #endregion

    #region IObjectIdKeyDataItem Members

    public object Id {
      get { return Record.Id; }
    }

    #endregion

    #region IThumbnailMedia Members

    public IAsyncTask GetThumbnail(IFileConsumer storage, Size resolution, SyncCompletedHandler completed, object userState) {
      return new DummyAsyncTask(false, completed, userState);
    }

    public IAsyncTask SetThumbnail(IFileProvider provider, SyncCompletedHandler completed, object userState) {
      return new DummyAsyncTask(false, completed, userState);
    }

		#endregion

		#region Internal members

    internal StoreMedium StoreMedium
    {
      get { return storeMedium; }
    }

	  #endregion
  }
}
