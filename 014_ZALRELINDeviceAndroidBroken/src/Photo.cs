/*
 * Represents one recovered photo from a device scan and serves its file, thumbnail and metadata.
 * Scalar metadata lives in a PhotoRecord. The scan id and download state are kept in plain fields.
 * Reads of the file, through Open or the thumbnail task, poll the local Path until the file exists
 * or the download state becomes Failed. These calls therefore depend on another part of the
 * program writing the file and updating DownloadLocalType. Save runs a sync task that only commits
 * change state in memory.
 */
using System;
using ZALRELIN.Device;
using System.IO;
using ZALRELIN.Device.Android.Broken.Recovery;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;


namespace ZALRELIN.Device.Android.Broken
{
    internal class Photo : DataItem<Photo.PhotoRecord>, IPhoto, Recovery.IScanMedia
    {
        private PhotoFolder folder;
        private MediaAttributes attrs;
        private PhotoType photoType;
        public Photo(PhotoFolder folder, PhotoType Type)
        {
            photoType = Type;
            this.folder = folder;
            Record = new PhotoRecord();
        }

        #region IMedia Members

        /// <summary>
        /// Blocks the calling thread, checking every 500 ms for the file at Path and opening it
        /// read-only once it exists. The Failed check comes first, so once the download state is
        /// Failed this returns null even if the file is already on disk. Any access other than Read
        /// also returns null, and the options argument is not used.
        /// </summary>
        public Stream Open(FileStreamAccess access, FileOptions options)
        {
            if (access == FileStreamAccess.Read)
            {
                while (downloadState != DownloadStateType.Failed)
                {
                    if (File.Exists(Path))
                    {
                        return File.OpenRead(Path);
                    }
                    System.Threading.Thread.Sleep(500);
                }

                return null;
            }
            return null;
        }



        public IAsyncTask Put(IFileProvider source, SyncCompletedHandler completed, object userState)
        {
            return null;
        }

        /// <summary>
        /// Returns a ReadFileTask for the local Path without starting it, unlike Save, which calls
        /// Start itself.
        /// </summary>
        public IAsyncTask Get(IFileConsumer storage, SyncCompletedHandler completed, object userState)
        {
            AsyncTask task = new ReadFileTask(this, Path, storage, completed, userState);
            return task;
        }

        public IAsyncTask GetThumbnail(IFileConsumer storage, Size resolution, SyncCompletedHandler completed, object userState)
        {
            // The owner is set through the initializer after construction, so the task can watch
            // this photo's download state while it waits for the file.
            AsyncTask task = new ThumbnailTask(Path, storage, resolution, completed, userState) { owner = this };
            return task;
        }

        public IAsyncTask SetThumbnail(IFileProvider source, SyncCompletedHandler completed, object userState)
        {
            throw new NotSupportedException();
        }

        #endregion

        #region ThumbnailTask class

        /// <summary>
        /// Builds a JPEG thumbnail from the photo file once it exists on disk.
        /// </summary>
        private class ThumbnailTask : AsyncTask
        {
            private IFileConsumer storage;
            private Size resolution;
            private string filePath;
            /// <summary>
            /// When left null, the wait loop has no failure check and keeps polling until the file
            /// appears.
            /// </summary>
            internal Photo owner;

            public ThumbnailTask(string filePath, IFileConsumer storage, Size resolution,
                SyncCompletedHandler completed, object userState)
                : base(completed, userState)
            {
                this.storage = storage;
                this.resolution = resolution;
                this.filePath = filePath;
            }

            /// <summary>
            /// Passed to GetThumbnailImage as the abort callback; returning false never asks for an
            /// abort.
            /// </summary>
            public bool ThumbnailCallback()
            { return false; }

            protected override bool OnWork(object workUserState)
            {
                bool result = false;

                // Waits with no timeout until the file arrives or its download fails.
                while (!File.Exists(filePath))
                {
                    if (owner != null && owner.downloadState == DownloadStateType.Failed)
                    {
                        return false;
                    }
                    Sleep(500);
                }

                try
                {

                    // FileMode.Open throws if the file is gone after the existence check; the
                    // outer catch then turns that into a false result.
                    using (FileStream stream = new FileStream(filePath, FileMode.Open))
                    {
                        Image img = Image.FromStream(stream);

                        Image.GetThumbnailImageAbort callback = new Image.GetThumbnailImageAbort(ThumbnailCallback);
                        Image thumbnail = null;

                        try
                        {
                            // GetThumbnailImage scales to exactly the requested width and height,
                            // so the source aspect ratio is not kept. The thumbnail is saved as
                            // JPEG whatever the source format is.
                            thumbnail = img.GetThumbnailImage(resolution.Width, resolution.Height, callback, System.IntPtr.Zero);

                            using (Stream fs = storage.Create(FileOptions.SequentialScan))
                            {
                                thumbnail.Save(fs, ImageFormat.Jpeg);

                                thumbnail.Dispose();
                                img.Dispose();

                                result = true;
                            }
                        }
                        catch (Exception)
                        {
                            thumbnail.Dispose();
                            img.Dispose();
                        }
                    }
                }
                catch (Exception)
                {
                    result = false;
                }

                return result;
            }
        }

        #endregion

        #region IPhoto Members

        public PhotoFolder Parent
        {
            get { return folder; }
            internal set { folder = value; }
        }

        public PhotoManager PhotoManager
        {
            get
            {
                // A photo without a folder reports no manager instead of throwing.
                return folder != null ? folder.PhotoManager : null;
            }
        }

        /// <summary>
        /// The explicit interface key returns the same downloadId string as Id, not Record.id.
        /// </summary>
        object IObjectIdKeyDataItem.Id { get { return Id; } }


        string downloadId;
        public string Id
        {
            get { return downloadId; }
            set { downloadId = value; }
        }

        public string Title
        {
            get { return Record.name; }
            set { Record.name = value; }
        }

        public string FileName
        {
            get { return Record.filename; }

            set
            {
                Record.filename = value;
                // Needs a non-null value, because GetExtension(null) returns null and Replace
                // would then throw. For "IMG_01.jpg" the extension goes ".jpg" to " jpg" to "jpg"
                // after TrimStart, and Title is overwritten with "IMG_01". A name with no dot
                // gives an empty extension.
                Record.extension = System.IO.Path.GetExtension(Record.filename).Replace('.', ' ').TrimStart();
                Record.name = System.IO.Path.GetFileNameWithoutExtension(Record.filename);
            }
        }

        public string Extension
        {
            get { return Record.extension; }
        }        

        public string Path
        {
            get { return Record.path; }
            set { Record.path = value; }
        }

        public long Size
        {
            get { return Record.filesize; }

            set { Record.filesize = value; }
        }

        public DateTime AddedTime
        {
            get { return Record.addedTime; }
        }

        public DateTime ModifiedTime
        {
            get { return Record.modifiedTime; }
        }

        public PhotoOrientation Orientation
        {
            // Always Landscape; Record.orientation is not consulted.
            get { return PhotoOrientation.Landscape; }
        }

        public PhotoType PhotoType
        {
            get { return photoType; }
        }

        public string FolderId
        {
            // Unlike PhotoManager there is no null check, so this needs a parent folder.
            get { return Parent.Id; }
        }

        public StoreMedium StoreMedium
        {
            get { return Record.storeMedium; }
        }

        public MediaType MediaType
        {
            get { return Record.type; }
        }

        public string MimeType
        {
            get { return Record.mimetype; }
        }

        public MediaAttributes Attributes
        {
            get { return attrs; }
        }

        public MediaCategoryType Category
        {
            get
            {
                // Record.type defaults to Picture, so a new photo reports NotAVideo until its type
                // is changed to Video.
                return MediaType == MediaType.Video
                    ? MediaCategoryType.Video
                    : MediaCategoryType.NotAVideo;
            }
        }

        // GPS
        public double Longitude
        {
            get { return 0d; }
        }

        public double Latitude
        {
            get { return 0d; }
        }

        /// <summary>
        /// Always reports 0 x 0; no size is read from the file, just as Longitude and Latitude
        /// above are always 0.
        /// </summary>
        public Size Resolution
        {
            get
            {
                ulong cx = 0, cy = 0;
                return new Size((int)cx, (int)cy);
            }
        }

        #endregion

        public class PhotoRecord : DataRecord
        {
            public int id;
            public string name;
            public string filename;
            public string extension;
            public string path;
            public long filesize;
            public DateTime addedTime;
            /// <summary>
            /// MinValue marks a photo whose modification time was never set.
            /// </summary>
            public DateTime modifiedTime = DateTime.MinValue;
            public PhotoOrientation orientation = PhotoOrientation.Display0;
            public StoreMedium storeMedium = StoreMedium.ReadWrite;
            public MediaType type = MediaType.Picture;
            public string mimetype = "";
            public PhotoType photoType;
        }

        #region IScanMedia Members

        public FileValidLevel FileValid { get; internal set; }

        public bool IsDeleted { get; internal set; }

        internal void ResetNewAdded()
        {
            // Clears only the New flag and leaves every other attribute bit as it was.
            attrs &= ~(MediaAttributes.New);
        }

        DownloadStateType downloadState;
        public DownloadStateType DownloadLocalType
        {
            get { return downloadState; }
            // The waits in Open and in the thumbnail task read this field; setting Failed is what
            // lets them stop waiting.
            set { downloadState = value; }
        }

        #endregion

        #region IMobileSync Members

        #region OnSaveCompleted & OnSaveWork

        protected virtual bool OnSaveWork(AsyncTask task, object userState)
        {
            // Only a Deleted item is committed during the work step. Nothing is written to a
            // device here, and the step always reports success.
            switch (ItemState)
            {
                case DataItemState.Deleted:
                    AcceptChanges();
                    break;
            }
            return true;
        }

        private void OnSaveCompleted(object sender, SyncCompletedEventArgs e)
        {
            if (e.Result == SyncResult.Completed)
            {
                // Commits only when the task reports Completed, so a failed or cancelled save
                // keeps the changes pending.
                AcceptChanges();
            }
        }

        #endregion

        public IAsyncTask Save(SyncItemCompletedHandler callback, object userState)
        {
            SyncItemAsyncTask task = new SyncItemAsyncTask(new AsyncTaskWorkCallback(OnSaveWork),
                null, new SyncCompletedHandler(OnSaveCompleted), userState, callback, this);

            // The task is started before it is returned, so callers get one that is already
            // running.
            task.Start();
            return task;
        }

        #endregion
    }
}
