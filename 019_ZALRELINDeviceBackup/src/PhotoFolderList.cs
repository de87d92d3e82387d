/*
 * Keeps the photo folders of one PhotoManager and numbers new folders from a counter that is first
 * raised to the highest id in the list, so each new id is above every existing one. Lookups by
 * path or category scan linearly and return the first match. The CameraFolder getter creates a
 * folder when none has the Photo category. Counts and sizes are summed again over every folder's
 * items on each read.
 */
using System;
using System.IO;

using ZALRELIN.Device;

namespace ZALRELIN.Device.Backup {
  internal class PhotoFolderList : DataItemList<PhotoFolder, IPhotoFolder>, IPhotoFolderList {
    // Data members
    private PhotoManager owner;
    private long maxId;

    public PhotoFolderList(PhotoManager owner) {
      this.owner = owner;
    }

    #region IPhotoFolderList Members

    public IPhotoFolder Add(string path, MediaFolderCategory category) {
      path = UnixPath.ReplaceDirectorySeparatorChars(path);
      // Example: folders with ids 3 and 7 raise maxId to 7, so the new folder gets id 8; with no
      // folders and a fresh counter the first id is 1.
      foreach (PhotoFolder existing in this) {
        if ((long)existing.Id > maxId)
          maxId = (long)existing.Id;
      }

      PhotoFolder inst = new PhotoFolder(owner, ++maxId, path, category);
      Add(inst);

      return inst;
    }

    public IPhotoFolder Find(string path) {
      foreach (IPhotoFolder photoFolder in this) {
        if (string.Equals(photoFolder.Path, path, StringComparison.CurrentCultureIgnoreCase))
          return photoFolder;
      }
      return null;
    }

    public PhotoFolder CameraFolder {
      get {
        foreach (PhotoFolder photoFolder in this) {
          if (photoFolder.Category == MediaFolderCategory.Photo)
            return photoFolder;
          if ((long)photoFolder.Id > maxId)
            maxId = (long)photoFolder.Id;
        }

        // No Photo folder was found, so reading this property adds one under the card root's
        // DCIM/Camera and accepts its changes at once; folders scanned above have already raised
        // the counter.
        PhotoFolder newFolder = new PhotoFolder(owner, ++maxId,
          UnixPath.Combine(owner.Device.StorageInfos.Card.RootPath, "DCIM/Camera"),
          MediaFolderCategory.Photo);
        ListAdd(newFolder);
        newFolder.AcceptChanges();

        return newFolder;
      }
    }

    IPhotoFolder IPhotoFolderList.CameraFolder {
      get { return CameraFolder; }
    }

    public PhotoFolder Find(MediaFolderCategory id) {
      foreach (PhotoFolder photoFolder in this) {
        if (photoFolder.Category == id)
          return photoFolder;
      }
      return null;
    }

    public int PhotoCount {
      get {
        int total = 0;
        foreach (IPhotoFolder photoFolder in this) {
          total += photoFolder.Items.Count;
        }
        return total;
      }
    }

    public long TotalSize {
      get {
        long total = 0;
        foreach (IPhotoFolder photoFolder in this) {
          foreach (Photo photo in photoFolder.Items) {
            total += photo.Size;
          }
        }
        return total;
      }
    }
    #endregion
  }
}
