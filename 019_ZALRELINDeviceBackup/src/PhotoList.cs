/*
 * Holds the photos of one folder. Add builds the photo path inside the folder, takes the id from
 * the owning manager's shared counter and copies the folder's store medium. Any add, remove or
 * move marks an unchanged folder as modified.
 */
using System;
using System.IO;

using ZALRELIN.Device;
using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup {
  internal class PhotoList : ObjectKeyMediaList<Photo, IPhoto>, IPhotoList {
    // Data members
    PhotoFolder folder;

    public PhotoList(PhotoFolder folder) {
      this.folder = folder;
    }

    public IPhoto Add(string destFileName) {
      // Both the created and the modified time get the same local current time.
      DateTime timeNow = DateTime.Now;
      return Add(destFileName, MediaType.Photo, timeNow, timeNow);
    }

    public IPhoto Add(string destFileName, MediaType mediaType, DateTime createTime, DateTime modifiedTime) {
      string thisPath = UnixPath.Combine (folder.Path, PathUtils.ReplaceFileNameInvalidChars (destFileName));
      // The prefix increment leaves the manager's counter holding the last id handed out.
      Photo photo = new Photo (folder, ++folder.Owner.maxId, thisPath, mediaType, createTime, modifiedTime);
      photo.StoreMedium = folder.StoreMedium;
      Add(photo);

      return photo;
    }

    protected override void OnItemChanged(DataItemChangeEventArgs e) {
      base.OnItemChanged (e);
      switch (e.Action) {
        case DataItemAction.Add:
        case DataItemAction.Remove:
        case DataItemAction.Move:
          if (folder.ItemState == DataItemState.Unchanged)
            folder.SetModified();
          break;
      }
    }
  }
}
