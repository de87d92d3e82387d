/*
 * Keeps a photo manager's favorite folders and saves them as one plist file through the device's
 * file manager. Loading rebuilds each folder and its items from stored records and accepts them,
 * so that loaded data is not seen as pending changes. It also tracks the highest folder id for new
 * folders. Saving gathers the folder records, attaches each folder's item records, writes the file
 * and accepts the changes only when the write succeeds.
 */
using ZALRELIN.Device.Backup.Serialization;
using ZALRELIN.Device.Base;
using ZALRELIN.Device;

namespace ZALRELIN.Device.Backup {
  internal class FavoriteFolderList :
       ReadWriteSyncItemList<FavoriteFolder, IFavoriteFolder>,
       IFavoriteFolders {
    private const string FavoriteListName = "Favorites.list";

    private PhotoManager owner;

    public FavoriteFolderList(PhotoManager owner) {
      this.owner = owner;
    }

    private long maxId;

    /// <summary>
    /// New folders made through this overload are of the Album subclass.
    /// </summary>
    public IFavoriteFolder Add(object defaultFolderId, string name) {
      return this.Add(defaultFolderId, FavoriteSubClass.Album, name);
    }

    public IFavoriteFolder Add(object defaultFolderId, FavoriteSubClass subClass, string name) {
      FavoriteFolder folder = new FavoriteFolder(owner);
      folder.DefaultFolderId = defaultFolderId;
      folder.Title = name;
      folder.SubClass = subClass;
      // Ids come from a per-list counter starting at 0, so the first new folder gets 1; loading
      // from the file advances this counter past the highest loaded id.
      folder.Id = maxId += 1;
      base.Add(folder);
      return folder;
    }

    public IFavoriteFolder Find(object id) {
      foreach (var folder in this) {
        // Equals compares the boxed ids, so the argument must have the same type as the stored id;
        // a long 5 and an int 5 do not match.
        if ((folder.Id).Equals(id)) return folder;
      }
      return null;
    }

    protected override bool OnLoad(AsyncTask task, object userState) {
      var plist = owner.Device.FileManager.LoadPList<FavoriteContent>(FavoriteListName);
      // If no file is loaded, the list stays empty and the load still reports success.
      if (plist != null) {
        foreach (var folderRecord in plist.Folders) {
          var folder = new FavoriteFolder(owner, folderRecord);
          this.ListAdd(folder);
          folder.AcceptChanges();
          // If folders with ids 3 and 7 are loaded, maxId becomes 7, and the next Add gives id 8.
          if ((long)folder.Id > maxId)
            maxId = (long)folder.Id;
          foreach (var itemRecord in folderRecord.Items) {
            var item = new FavoriteItem(folder, itemRecord);
            folder.Items.ListAdd(item);
            item.AcceptChanges();
          }
        }
      }

      return true;
    }

    protected override bool OnSave(AsyncTask task, object userState) {
      var plist = new FavoriteContent();
      plist.Folders = this.GetRecords<FavoriteFolderRecord>();
      // Each folder record has its Items filled here before the whole plist is written.
      foreach (var folder in this) {
        FavoriteFolder innerFolder = (FavoriteFolder)folder;
        FavoriteFolderRecord record = innerFolder.Record;
        record.Items = innerFolder.Items.GetRecords<FavoriteItemRecord>();
      }
      bool saveResult = owner.Device.FileManager.SavePList(FavoriteListName, plist);
      // When the write fails, the changes stay pending, so a later save writes them again.
      if (saveResult)
        this.AcceptChanges();
      return saveResult;

    }
  }
}
