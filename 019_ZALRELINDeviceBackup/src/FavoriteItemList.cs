/*
 * Holds the items of one favorite folder. Add gives each new item an id one past the highest id
 * seen so far, and items can be found or removed by id.
 */
using System;

using ZALRELIN.Device.Base;
using ZALRELIN.Device;

namespace ZALRELIN.Device.Backup {
  internal class FavoriteItemList : DataItemList<FavoriteItem, IFavoriteItem>,
       IFavoriteItems {
    private FavoriteFolder folder;

    public FavoriteItemList(FavoriteFolder folder) {
      this.folder = folder;
    }

    private long maxId;

    public IFavoriteItem Add(object folderId, object photoId) {
      // The scan runs on every Add. With ids 2 and 5, maxId becomes 5 and the new item gets 6.
      // maxId never goes down, so removing item 6 and adding again gives 7.
      foreach (IFavoriteItem existing in this) {
        long existingId = Convert.ToInt64(existing.Id);
        if (existingId > maxId) maxId = existingId;
      }
      FavoriteItem item = new FavoriteItem(folder);
      item.Id = maxId += 1;
      // The folder id comes from the argument, not from the folder that owns this list.
      item.FolderId = folderId;
      item.MediaId = photoId;
      this.Add(item);
      return item;
    }

    public IFavoriteItem FindById(object id) {
      foreach (IFavoriteItem item in this) {
        if ((item.Id).Equals(id)) return item;
      }
      return null;
    }

    public bool RemoveById(object id) {
      // Only the first match found from the end is removed. The method returns false when no item
      // has that id.
      for (int i = this.Count - 1; i >= 0; i--) {
        IFavoriteItem item = this[i];
        if ((item.Id).Equals(id)) {
          this.RemoveAt(i);
          return true;
        }
      }
      return false;
    }
  }
}
