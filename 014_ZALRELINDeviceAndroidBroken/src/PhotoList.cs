/*
 * Holds the photos of one PhotoFolder. Only the ScanMedia overload of Add creates entries; the
 * other two overloads return null and add nothing. Find matches on the photo's Id.
 */
using System;

using ZALRELIN.Device;
using ZALRELIN.Device.Android.Interop.Photo;
using ZALRELIN.Device.Android.Broken.Recovery;


namespace ZALRELIN.Device.Android.Broken
{
    class PhotoList : DataItemList<Photo, IPhoto>, IPhotoList
    {
        PhotoFolder folder;

        public PhotoList(PhotoFolder folder)
        {
            this.folder = folder;
        }

        public IPhoto Find(object id)
        {
            foreach (Photo item in this)
            {
                // The id is cast to string, so a non-string id throws InvalidCastException. A null
                // id matches any photo whose Id is null, because == on strings compares values.
                if (item.Id == (string)id) return item;
            }
            return null;
        }

        public IPhoto Add(string fileName)
        {
            return null;
        }

        public IScanMedia Add(ScanMedia media)
        {
            Photo photo = new Photo(folder, PhotoType.AllPhotos);
            photo.Id = media.Id;
            photo.FileName = media.FileName;
            // FileName keeps the scanned name, while Path points to the local copy: ScanSavePath
            // joined with the id without its extension.
            photo.Path = System.IO.Path.Combine(folder.PhotoManager.Device.ScanSavePath, System.IO.Path.GetFileNameWithoutExtension(media.Id));
            photo.Size = media.Size;
            photo.IsDeleted = media.IsDeleted;
            photo.FileValid = media.FileValid;
            // base.Add is used here because this class declares its own Add overloads.
            base.Add(photo);
            return photo;
        }

        public IPhoto Add(string destFileName, MediaType mediaType, DateTime createTime, DateTime modifiedTime)
        {
            return null;
        }

    }
}
