/*
 * Keeps the video folders of one VideoManager and numbers new folders from a counter that is first
 * raised to the highest id in the list, so each new id is above every existing one. Path and
 * category lookups scan linearly and return the first match or null. The count and total size are
 * worked out again over all items on every read.
 */
using System.IO;
using System;

using ZALRELIN.Device;

namespace ZALRELIN.Device.Backup {
  internal class VideoFolderList : DataItemList<VideoFolder, IVideoFolder>, IVideoFolderList {
    // Data members
    VideoManager owner;
    private long maxId;

    public VideoFolderList(VideoManager owner) {
      this.owner = owner;
    }

    #region IVideoFolderList Members

    public IVideoFolder Add(string path, MediaFolderCategory category) {
      path = UnixPath.ReplaceDirectorySeparatorChars(path);
      foreach (VideoFolder existing in this) {
        if ((long)existing.Id > maxId)
          maxId = (long)existing.Id;
      }

      VideoFolder inst = new VideoFolder(owner, ++maxId, path, category);
      Add(inst);

      return inst;
    }

    public IVideoFolder Find(string path) {
      foreach (IVideoFolder videoFolder in this) {
        if (string.Equals(videoFolder.Path, path, StringComparison.CurrentCultureIgnoreCase))
          return videoFolder;
      }
      return null;
    }

    public VideoFolder CameraFolder {
      get {
        // Folders before the first Photo-category match raise the counter; when none matches, all
        // of them do, so a created folder still gets a fresh id.
        foreach (VideoFolder videoFolder in this) {
          if (videoFolder.Category == MediaFolderCategory.Photo)
            return videoFolder;
          if ((long)videoFolder.Id > maxId)
            maxId = (long)videoFolder.Id;
        }

        // This folder goes at the card root's DCIM with the Photo category, is added with ListAdd
        // and is accepted at once, so reading this property can change the list.
        VideoFolder newFolder = new VideoFolder(owner, ++maxId,
          UnixPath.Combine(owner.Device.StorageInfos.Card.RootPath, "DCIM"),
          MediaFolderCategory.Photo);
        ListAdd(newFolder);
        newFolder.AcceptChanges();

        return newFolder;
      }
    }

    IVideoFolder IVideoFolderList.CameraFolder {
      get { return CameraFolder; }
    }

    public VideoFolder Find(MediaFolderCategory id) {
      foreach (VideoFolder videoFolder in this) {
        if (videoFolder.Category == id)
          return videoFolder;
      }
      return null;
    }

    public int VideoCount {
      get {
        int total = 0;
        foreach (IVideoFolder videoFolder in this) {
          total += videoFolder.Items.Count;
        }
        return total;
      }
    }

    public long TotalSize {
      get {
        long total = 0;
        foreach (IVideoFolder videoFolder in this) {
          foreach (Video video in videoFolder.Items) {
            total += video.Size;
          }
        }
        return total;
      }
    }

    #endregion
  }
}
