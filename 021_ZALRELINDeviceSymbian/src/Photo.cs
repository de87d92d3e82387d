/*
 * Represents one image file on the phone as an IPhoto. A PhotoRecord is filled once from the file
 * entry during construction, and every metadata property reads or writes that record. Get, Put and
 * Open go straight to the shared FileManager, using the record's path. Thumbnails, MIME type,
 * resolution and attributes return empty or fixed values; SetThumbnail and Save throw.
 */
using System;
using System.IO;
using System.Drawing;

namespace ZALRELIN.Device.Symbian
{
    internal class Photo : DataItem<Photo.PhotoRecord>, IPhoto
    {
        /// <summary>
        /// IMedia DataRecord
        /// </summary>
        public class PhotoRecord : DataRecord
        {
            /// <summary>
            /// Set to 0 by FromFileInfo; PhotoList.AddPhoto then assigns the real value.
            /// </summary>
            public int id;
            public string name;
            public string filename;
            public string extension;
            public string path;
            public long filesize;
            public DateTime addedTime;
            public DateTime modifiedTime;
            /// <summary>
            /// Neither coordinate is filled from the file entry, so both stay 0 unless they are set
            /// through the Latitude and Longitude setters.
            /// </summary>
            public double longitude;
            public double latitude;

            public StoreMedium storeMedium = StoreMedium.Device;
            public MediaType type = MediaType.Image;

            /// <summary>
            /// For "IMG_01.JPG" the name becomes "IMG_01", the filename stays "IMG_01.JPG" and the
            /// extension becomes "JPG" with its dot removed. Both timestamps take the last write
            /// time because the entry offers no other.
            /// </summary>
            public void FromFileInfo(IDeviceFileInfo fileInfo)
            {
                this.id = 0;
                this.name = System.IO.Path.GetFileNameWithoutExtension(fileInfo.Name);
                this.filename = fileInfo.Name;
                this.extension = System.IO.Path.GetExtension(fileInfo.Name).TrimStart(new char[] { '.' });
                this.path = fileInfo.Path;
                this.filesize = fileInfo.Length;
                this.addedTime = fileInfo.LastWriteTime;
                this.modifiedTime = fileInfo.LastWriteTime;
                // The medium is Device whenever the path contains "C:" anywhere, with a
                // case-sensitive match, and Card otherwise. A path on drive E: therefore maps to
                // Card.
                this.storeMedium = fileInfo.Path.Contains("C:") ? StoreMedium.Device : StoreMedium.Card;
            }
        }

        private IPhotoFolder folder;
        private FileManager fileManager;

        /// <summary>
        /// The folder and file manager are kept for later Folder and transfer calls. The metadata
        /// is fixed here and is not refreshed afterwards.
        /// </summary>
        public Photo(IPhotoFolder folder, FileManager fileManager, IDeviceFileInfo fileInfo)
        {
            this.folder = folder;
            this.fileManager = fileManager;
            Record.FromFileInfo(fileInfo);
        }

        #region IMobileReadSync Members

        /// <summary>
        /// Reads the device file at Record.path into the consumer; the returned task and the
        /// completed callback come from FileManager.GetFile.
        /// </summary>
        public IAsyncTask Get(IFileConsumer destStream, SyncCompletedHandler completed, object userState)
        {
            return fileManager.GetFile(this.Path, destStream, completed, userState);
        }

        #endregion

        #region IMobileWriteSync Members

        /// <summary>
        /// Writes the provider's content to the same device path through FileManager.PutFile.
        /// </summary>
        public IAsyncTask Put(IFileProvider destStream, SyncCompletedHandler completed, object userState)
        {
            return fileManager.PutFile(this.Path, destStream, completed, userState);
        }

        #endregion

        #region IThumbnailMedia Members

        /// <summary>
        /// No image is read; the caller receives a DummyAsyncTask built with false and the given
        /// callback and state.
        /// </summary>
        public IAsyncTask GetThumbnail(IFileConsumer destStream, Size resolution, SyncCompletedHandler completed, object userState)
        {
            return new DummyAsyncTask(false, completed, userState);
        }

        public IAsyncTask SetThumbnail(IFileProvider sourceStream, SyncCompletedHandler completed, object userState)
        {
            throw new NotSupportedException();
        }

        #endregion

        #region IMediaItem Members

        public IPhotoFolder Folder
        {
            get { return folder;}
        }

        public string Title
        {
            get { return Record.name; }
            // Changes only the in-memory name; the file on the device keeps its name and path.
            set { Record.name = value; }
        }

        public string FileName
        {
            get { return Record.filename; }
        }

        public string Extension
        {
            get { return Record.extension; }
        }

        public string MimeType
        {
            get { return string.Empty; }
        }

        public string Path
        {
            get { return Record.path; }
        }

        public long Size
        {
            get { return Record.filesize; }
        }

        public DateTime AddedTime
        {
            get { return Record.addedTime; }
        }

        public DateTime ModifiedTime
        {
            get { return Record.modifiedTime; }
        }

        public StoreMedium StoreMedium
        {
            get { return Record.storeMedium; }
        }

        public MediaAttributes Attributes
        {
            get { return MediaAttributes.None; }
        }

        public MediaType MediaType
        {
            get { return Record.type; }
        }

        public MediaCategoryType Category
        {
            get { return MediaCategoryType.Photo; }
        }
        #endregion

        #region IObjectIdKeyDataItem Members

        public int Id
        {
            get { return Record.id; }
            set { Record.id = value; }
        }

        /// <summary>
        /// Returns the same id as the int property, boxed as an object.
        /// </summary>
        object IObjectIdKeyDataItem.Id
        {
            get { return Record.id; }
        }
        #endregion

        #region IGPSPhoto Members

        public double Latitude
        {
            get { return Record.latitude; }
            set { Record.latitude = value; }
        }

        public double Longitude
        {
            get { return Record.longitude; }
            set { Record.longitude = value; }
        }

        public Size Resolution
        {
            get { return System.Drawing.Size.Empty; }
        }

        public PhotoOrientation Orientation
        {
            get { return PhotoOrientation.Logical; }
        }
        #endregion

        public IAsyncTask Save(SyncItemCompletedHandler callback, object userState)
        {
            throw new NotImplementedException();
        }

        public Stream Open(FileStreamAccess access, FileOptions options)
        {
            // The returned stream comes straight from FileManager.Open for this path and belongs
            // to the caller.
            return this.fileManager.Open(this.Path, access, options);
        }
    }
}
