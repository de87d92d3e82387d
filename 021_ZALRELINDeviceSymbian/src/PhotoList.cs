/*
 * Holds the photos of one PhotoFolder and gives them sequential ids as they are added through
 * AddPhoto. The other two Add overloads throw NotSupportedException.
 */
using System;

namespace ZALRELIN.Device.Symbian
{
    internal class PhotoList : DataItemList<Photo, IPhoto>, IPhotoList
    {
        private PhotoFolder folder;
        /// <summary>
        /// Only grows, so the first photo added gets id 1, the next gets 2, and ids are never
        /// reused within this list.
        /// </summary>
        private int maxId;

        public PhotoList(PhotoFolder folder)
        {
            this.folder = folder;
        }

        public IPhoto Find(object id)
        {
            foreach (var song in this)
            {
                // Equals(object, object) compares boxed values, so a boxed int 1 matches id 1 but
                // a boxed long 1 does not.
                if (Equals(song.Id, id))
                    return song;
            }
            return null;
        }

        public IPhoto AddPhoto(IDeviceFileInfo fileInfo, FileManager fileManager)
        {
            var photo = new Photo(folder, fileManager, fileInfo);
            photo.Id = ++maxId;
            base.Add(photo);
            return photo;
        }

        #region IMediaFolder<IPhoto> Members

        public IPhoto Add(string destFileName)
        {
            throw new NotSupportedException();
        }

        public IPhoto Add(string destFileName, MediaType mediaType, DateTime createTime, DateTime modifiedTime)
        {
            throw new NotSupportedException();
        }
        #endregion
    }
}
