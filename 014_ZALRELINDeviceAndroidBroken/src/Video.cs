/*
 * Represents one recovered video file from a device scan. It mirrors the photo item but adds video
 * fields such as artist, album and duration. VideoList creates each instance from scan data,
 * setting its id, file name and local Path. Open, Get and the thumbnail task wait on that Path
 * until the file exists or DownloadLocalType becomes Failed. Save only commits in-memory change
 * state. Resolution and Duration always report zero.
 */
using System;
using ZALRELIN.Device;
using System.IO;
using System.Drawing;
using ZALRELIN.Device.Android.Broken.Recovery;

namespace ZALRELIN.Device.Android.Broken
{
    internal class Video : DataItem<Video.VideoRecord>, IVideo, Recovery.IScanMedia
    {
        private VideoFolder folder;
        private MediaAttributes attrs;
        public Video(VideoFolder folder)
        {
            this.folder = folder;
            Record = new VideoRecord();
        }

        #region IMobileSync Members

        #region OnSaveCompleted & OnSaveWork

        /// <summary>
        /// Only a Deleted item commits during the work step. The step writes nothing to the device
        /// and always returns true.
        /// </summary>
        protected virtual bool OnSaveWork(AsyncTask task, object userState)
        {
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
                // Runs only for a Completed result, so changes stay pending after a failure or
                // cancellation.
                AcceptChanges();
            }
        }

        #endregion

        public IAsyncTask Save(SyncItemCompletedHandler callback, object userState)
        {
            SyncItemAsyncTask task = new SyncItemAsyncTask(new AsyncTaskWorkCallback(OnSaveWork),
                null, new SyncCompletedHandler(OnSaveCompleted), userState, callback, this);

            task.Start();
            return task;
        }

        #endregion

        #region IMedia Members

        public IAsyncTask Put(IFileProvider stream, SyncCompletedHandler completed, object userState)
        {
            return null;
        }

        public IAsyncTask GetThumbnail(IFileConsumer storage, Size resolution, SyncCompletedHandler completed, object userState)
        {
            // The owner is assigned after construction so the wait loop can stop when this video's
            // download fails. The task is returned without calling Start.
            AsyncTask task = new ThumbnailTask(Path, storage, resolution, completed, userState) { owner = this };
            return task;
        }

        public IAsyncTask SetThumbnail(IFileProvider source, SyncCompletedHandler completed, object userState)
        {
            throw new NotSupportedException();
        }

        public IAsyncTask Get(IFileConsumer storage, SyncCompletedHandler completed, object userState)
        {
            // Returned unstarted; ReadFileTask receives this item and its local Path.
            AsyncTask task = new ReadFileTask(this, Path, storage, completed, userState);
            return task;
        }

        /// <summary>
        /// Blocks, polling every 500 ms for the file at Path. Returns null once the download state
        /// is Failed, even if the file already exists, and also for any access other than Read. The
        /// options argument is not used.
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

        #endregion

        #region ThumbnailTask class

        private class ThumbnailTask : AsyncTask
        {
            private IFileConsumer storage;
            private Size resolution;
            private string filePath;
            internal Video owner;

            public ThumbnailTask(string filePath, IFileConsumer storage, Size resolution,
                SyncCompletedHandler completed, object userState)
                : base(completed, userState)
            {
                this.storage = storage;
                this.resolution = resolution;
                this.filePath = filePath;
            }

            protected override bool OnWork(object workUserState)
            {
                bool result = false;

                // No timeout here; the task waits until the scan saves the file or the download fails.
                while (!System.IO.File.Exists(filePath))
                {
                    // Without an owner there is no failure check, so the loop ends only when the
                    // file appears.
                    if (owner != null && owner.downloadState == DownloadStateType.Failed)
                    {
                        return false;
                    }
                    Sleep(500);
                }

                byte[] pictureBuffer;

                FileInfo fi = new FileInfo(filePath);
                // MediaInfoHelper extracts a picture into a byte buffer at the requested
                // resolution. When it returns false, the storage stream is never created and the
                // task reports false. Exceptions are not caught here, unlike in the photo version.
                if (ZALRELIN.Multimedia.MediaInfoHelper.GetThumbnail(new FileProvider(fi, fi.Name), resolution,out pictureBuffer))
                {
                    using (Stream fs = storage.Create(FileOptions.SequentialScan))
                    {
                        fs.FixSizeWrite(pictureBuffer, 0, pictureBuffer.Length);
                    }
                    result = true;
                }

                return result;
            }
        }
        #endregion

        #region IVideo Members

        public Size Resolution
        {
            get
            {
                // Always 0 x 0, since both sizes are fixed at zero.
                ulong cx = 0;
                ulong cy = 0;
                return new Size((int)cx, (int)cy);
            }
        }

        public double Duration
        {
            get
            {
                ulong duration = 0;
                // duration is fixed at 0, so this always yields 0.0.
                return duration / (1000.0);
            }
        }

        public string MimeType
        {
            get { return Record.mimeType; }
        }

        public string Artist
        {
            get { return Record.artist; }
            set
            {
                Record.artist = value;
            }
        }

        public string Album
        {
            get { return Record.album; }
            set
            {
                Record.album = value;
            }
        }

        public string Genre
        {
            get { return Record.genre; }

            set
            {
                Record.genre = value;
            }
        }

        public int Year
        {
            get { return Record.year; }

            set
            {
                Record.year = value;
            }
        }
        #endregion

        #region IVisualMedia Members

        public string Title
        {
            get { return Record.title; }
            set { Record.title = value; }
        }

        public string FileName
        {
            get { return Record.filename; }
            set
            {
                Record.filename = value;
                // Needs a non-null value, because Replace is called on GetExtension's result.
                // "clip.mp4" gives extension "mp4" and overwrites Title with "clip".
                Record.extension = System.IO.Path.GetExtension(Record.filename).Replace('.', ' ').TrimStart();
                Record.title = System.IO.Path.GetFileNameWithoutExtension(Record.filename);
            }
        }        

        public string Path
        {
            get { return Record.path; }
            set { Record.path = value; }
        }

        public string Extension
        {
            get { return Record.extension; }
        }

        public long Size
        {
            get { return Record.fileSize; }
            set { Record.fileSize = value; }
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

        public MediaType MediaType
        {
            get { return Record.type; }
        }

        public MediaAttributes Attributes
        {
            get { return attrs; }
        }

        public MediaCategoryType Category
        {
            // Comes from Record.category, which defaults to Video, rather than being derived from
            // MediaType as in the photo item.
            get { return Record.category; }
        }

        #endregion

        #region VideoRecord class

        internal class VideoRecord : DataRecord
        {
            public long id;
            public string title;
            public string filename;
            public string extension;
            public string path;
            public double duration;
            public long fileSize;
            public DateTime addedTime;
            public DateTime modifiedTime;
            public string album;
            public string artist;
            public string genre;
            public int year;
            public Size Resolution = new Size();
            public string mimeType = string.Empty;
            public StoreMedium storeMedium = StoreMedium.ReadWrite;
            public MediaType type = MediaType.Video;
            public MediaCategoryType category = MediaCategoryType.Video;

            public VideoRecord()
            {
            }

            /// <summary>
            /// Fills the record from a file on disk. FileInfo.Length throws if no file exists at
            /// path. The extension is trimmed with TrimStart('.'), so "a.mp4" gives "mp4", the same
            /// as the FileName setter gives for ordinary names.
            /// </summary>
            public VideoRecord(string path, long id)
            {
                this.id = id;
                this.title = System.IO.Path.GetFileNameWithoutExtension(path);
                this.path = path;
                this.filename = System.IO.Path.GetFileName(path);
                this.extension = System.IO.Path.GetExtension(path).TrimStart('.');

                FileInfo fi = new FileInfo(path);
                this.fileSize = fi.Length;
                this.addedTime = fi.CreationTime;
                this.modifiedTime = fi.LastWriteTime;
            }
        }

        #endregion

        #region IScanMedia Members

        /// <summary>
        /// This is the scan id held in downloadId, separate from Record.id; IObjectIdKeyDataItem.Id
        /// returns the same value.
        /// </summary>
        public string Id
        {
            get { return downloadId; }
            set { downloadId = value; }
        }

        public FileValidLevel FileValid { get; internal set; }

        public bool IsDeleted { get; internal set; }


        string downloadId;

        object IObjectIdKeyDataItem.Id
        {
            get { return Id; }
        }

        DownloadStateType downloadState;
        public DownloadStateType DownloadLocalType
        {
            get { return downloadState; }
            // Setting Failed is what ends the waits in Open and in the thumbnail task.
            set { downloadState = value; }
        }

        #endregion


    }
}
