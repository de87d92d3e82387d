/*
 * Wraps a stored favorite item record and exposes its ids as object values held as long. Each item
 * keeps a reference to the folder that contains it.
 */
using ZALRELIN.Device.Base;
using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup {
  internal class FavoriteItem :
       DeviceObject<FavoriteItemRecord>, IFavoriteItem, IMobileItemSync {
    private FavoriteFolder folder;

    public FavoriteItem(FavoriteFolder folder) {
      this.folder = folder;
    }

    public FavoriteItem(FavoriteFolder folder, FavoriteItemRecord record)
      : this(folder) {
      base.Record = record;
    }

    public object Id {
      get { return Record.Id; }
      // An unboxing cast needs a boxed long; a boxed int throws InvalidCastException. The same
      // applies to FolderId and MediaId.
      set { Record.Id = (long)(value); }
    }

    public object FolderId {
      get { return Record.FolderId; }
      set { Record.FolderId = (long)(value); }
    }

    public object MediaId {
      get { return Record.MediaId; }
      set { Record.MediaId = (long)(value); }
    }

    /// <summary>
    /// Order, Media and Folder are plain properties that are not part of the record, so they are
    /// not stored with it.
    /// </summary>
    public int Order { get; set; }

    public IMedia Media { get; set; }

    public IMediaFolder Folder { get; set; }
  }
}
