/*
 * Keeps the video folders of one VideoManager and finds them by path or by category, adding a
 * folder only when its path is not yet present.
 */
using System;
using ZALRELIN.Device;
using ZALRELIN.IO;
using Thumbnail = ZALRELIN.Device.Multimedia.Thumbnail;
using System.IO;
using ZALRELIN.Device.Multimedia;
using ZALRELIN.Device.Android.Broken.Recovery;
using ZALRELIN.Library;
using ZALRELIN.Device.Android.Broken.Interop;

namespace ZALRELIN.Device.Android.Broken
{
    internal class VideoFolderList : DataItemList<VideoFolder, IVideoFolder>, IVideoFolderList
    {
        VideoManager owner;
        public VideoFolderList(VideoManager owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Returns the existing folder when one has the same path, even if its category differs.
        /// Only a new folder is added and committed.
        /// </summary>
        public IVideoFolder Add(string path, MediaFolderCategory category)
        {
            VideoFolder folder = (VideoFolder)Find(path);

            if (folder == null)
            {
                folder = new VideoFolder(owner, path, category);
                Add(folder);

                AcceptChanges();
            }

            return folder;
        }

        public IVideoFolder Find(string path)
        {
            foreach (IVideoFolder folder in this)
            {
                // Paths compare case-insensitively under the current culture, so "Scan" and "scan"
                // count as one folder.
                if (string.Equals(folder.Path, path, StringComparison.CurrentCultureIgnoreCase))
                {
                    return folder;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the first folder with that category, or null when none matches.
        /// </summary>
        public VideoFolder Find(MediaFolderCategory id)
        {
            foreach (VideoFolder folder in this)
            {
                if (folder.Category == id)
                {
                    return folder;
                }
            }

            return null;
        }

        public IVideoFolder CameraFolder
        {
            get
            {
                // There is no camera folder; this always returns null.
                return null;
            }
        }
    
    }
}
