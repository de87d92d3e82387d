/*
 * Holds the videos of one folder. Add puts the sanitized file name inside the folder path, numbers
 * the video from a counter that belongs to this list alone, and copies the folder's store medium.
 * Any add, remove or move marks an unchanged folder as modified.
 */
using System;
using System.IO;

using ZALRELIN.Device;
using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup {
  internal class VideoList : ObjectKeyMediaList<Video, IVideo>, IVideoList {
    // Data members
    VideoFolder folder;
    long maxId;

    public VideoList(VideoFolder folder) {
      this.folder = folder;
    }

    public IVideo Add(string destFileName) {
      return Add(destFileName, MediaCategoryType.Video);
    }

    public IVideo Add(string destFileName, MediaCategoryType category) {
      string thisPath = UnixPath.Combine (folder.Path, PathUtils.ReplaceFileNameInvalidChars (destFileName));
      // Example: videos with ids 2 and 5 raise maxId to 5, so the new video gets id 6.
      foreach (Video existing in this) {
        if ((long)existing.Id > maxId)
          maxId = (long)existing.Id;
      }
      Video video = new Video(folder, ++maxId, thisPath, category);
      video.StoreMedium = folder.StoreMedium;
      Add(video);

      return video;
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
