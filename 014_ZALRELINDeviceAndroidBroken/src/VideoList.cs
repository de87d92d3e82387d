/*
 * Builds Video items from scan results and keeps them for one folder.
 */
using ZALRELIN.Device;
using System.Drawing;
using ZALRELIN.Device.Android.Broken.Recovery;
using ZALRELIN.Device.Android.Broken.Interop;

namespace ZALRELIN.Device.Android.Broken
{
    internal class VideoList : DataItemList<Video, IVideo>, IVideoList
    {

        VideoFolder folder;

        public VideoList(VideoFolder folder)
        {
            this.folder = folder;
        }

        public IScanMedia Add(ScanMedia media)
        {

            Video item = new Video(this.folder);
            item.Id = media.Id;
            item.FileName = media.FileName;
            // The local file is named after the scan id without its extension, under the device's
            // scan save path, so id "a1.mp4" maps to ScanSavePath combined with "a1".
            item.Path = System.IO.Path.Combine(folder.Owner.Device.ScanSavePath, System.IO.Path.GetFileNameWithoutExtension(media.Id));
            item.Size = media.Size;
            item.IsDeleted = media.IsDeleted;
            item.FileValid = media.FileValid;

            // Added without AcceptChanges; the folder's AcceptChanges commits it when called.
            this.Add(item);

            return item;
        }

        public IVideo Add(string fileName)
        {
            // Adding by file name is not supported; both of these overloads return null.
            return null;
        }

        public IVideo Add(string destFileName, MediaCategoryType category)
        {
            return null;
        }
    }
}
