/*
 * Represents one file that belongs to an app-document item, whether it comes from a device path or
 * from a scan result. Its metadata lives in the record inherited from DataItem and is exposed
 * through the media-file and scan-media interfaces. The path constructor derives the title, file
 * name, extension, media type and MIME type from the path and leaves the local path empty. The
 * ScanMedia constructor copies the scan's name, path and size and points the local path into the
 * device's scan save folder. Open waits for that file to appear until DownloadLocalType reports
 * Failed, and Get hands the local path to a ReadFileTask.
 */
using System;
using System.IO;
using ZALRELIN.Common;
using ZALRELIN.Device.Base;
using ZALRELIN.Device.Android.Broken.Recovery;

namespace ZALRELIN.Device.Android.Broken
{
    class AppDocumentFile : DataItem<BaseAppDocumentFileRecord>, IAppDocumentFile, IScanMedia
    {
        string localPath;
        AppDocumentItem owner;
        private string downloadId;
        private DownloadStateType downloadState;

        private FileValidLevel fileValid;
        public FileValidLevel FileValid
        {
            get { return fileValid; }
            internal set { fileValid = value; }
        }
        public bool IsDeleted { get; internal set; }

        /// <summary>
        /// localPath defaults to an empty string, and Open then falls back to Path, so a file built
        /// this way is read straight from its device path.
        /// </summary>
        public AppDocumentFile(AppDocumentItem owner, string path, string localPath = "")
        {
            this.owner = owner;
            this.localPath = localPath;

            this.Path = path;
            this.Title = UnixPath.GetFileNameWithoutExtension(path);
            this.FileName = UnixPath.GetFileName(path);
            // MediaType and MimeType are both looked up from the one extension string, so a path
            // without an extension gives both lookups the same empty input.
            string ext = this.Extension = UnixPath.GetExtensionWithoutDot(path);

            this.MediaType = MediaTypeHelper.MediaTypeByExtension(ext);
            this.MimeType = MimeTypes.MimeTypeByExtension(ext);
        }

        public AppDocumentFile(AppDocumentItem owner, ScanMedia media)
        {
            this.owner = owner;

            // The record fields are written directly and Title is not set, so it keeps the
            // record's default value.
            this.Record.FileName = media.FileName;
            this.Record.Path = media.DeviceFilePath;
            this.Record.FileSize = media.Size;

            string ext = this.Extension = UnixPath.GetExtensionWithoutDot(media.FileName);
            this.MediaType = MediaTypeHelper.MediaTypeByExtension(ext);
            this.MimeType = MimeTypes.MimeTypeByExtension(ext);

            // The scan id is kept as both Id and the basis of the local file name.
            downloadId = media.Id;
            // The local copy is named after the scan id without its extension: an id of "abc.dat"
            // becomes "abc" inside the device's ScanSavePath. PhotoList.Add names photos with the
            // same rule.
            localPath = System.IO.Path.Combine(this.owner.Owner.Device.ScanSavePath, System.IO.Path.GetFileNameWithoutExtension(media.Id));
        }

        public string LocalPath
        {
            get { return localPath; }
        }

        /// <summary>
        /// Mode and options are ignored and the stream is always read-only. At the start of each
        /// pass downloadState is checked, and only Failed ends the wait with null. Otherwise the
        /// method opens LocalPath, or Path when LocalPath is empty, as soon as that file exists,
        /// and sleeps 500 ms between checks, blocking the calling thread.
        /// </summary>
        public Stream Open(FileStreamAccess mode, FileOptions options)
        {
            while (this.downloadState != DownloadStateType.Failed)
            {
                string target = string.IsNullOrEmpty(this.LocalPath) ? this.Path : this.LocalPath;
                if (File.Exists(target)) 
                {
                    return File.OpenRead(target); 
                }
                System.Threading.Thread.Sleep(500);
            }
            return null;
        }

        public IAsyncTask Get(IFileConsumer storage, SyncCompletedHandler completed, object userState)
        {
            AsyncTask task = null;
            // The task is given LocalPath as it stands; unlike Open, it does not fall back to
            // Path.
            task = new ReadFileTask(this, this.LocalPath, storage, completed, userState);
            return task;
        }

        public IAsyncTask Put(IFileProvider source, SyncCompletedHandler completed, object userState)
        {
            return null;
        }

        public IAsyncTask GetThumbnail(IFileConsumer storage, System.Drawing.Size resolution, SyncCompletedHandler completed, object userState)
        {
            return null;
        }

        public IAsyncTask SetThumbnail(IFileProvider source, SyncCompletedHandler completed, object userState)
        {
            throw new NotSupportedException();
        }


        #region sync

        public IAsyncTask Save(SyncItemCompletedHandler completed, object userState)
        {
            throw new NotSupportedException();
        }



        #endregion

        #region IAppDocumentFile Members

        IAppDocumentItem IAppDocumentFile.Owner
        {
            get { return this.owner; }
        }

        public AppDocumentItem Owner
        {
            get { return this.owner; }
        }

        #endregion

        #region IMediaFile Members

        public MediaAttributes Attributes
        {
            get { return MediaAttributes.None; }
        }

        public long Size
        {
            get { return Record.FileSize; }
            set { Record.FileSize = value; }
        }

        public string FileName
        {
            get { return this.Record.FileName; }
            set { this.Record.FileName = value; }
        }

        public string Path
        {
            get { return this.Record.Path; }
            set { this.Record.Path = value; }
        }

        public string Extension
        {
            get { return this.Record.Extension; }
            set { this.Record.Extension = value; }
        }

        public StoreMedium StoreMedium
        {
            get { return this.Record.StoreMedium; }
        }

        public string MimeType
        {
            get { return this.Record.MimeType; }
            set { this.Record.MimeType = value; }
        }

        public MediaType MediaType
        {
            get { return this.Record.MediaType; }
            set { this.Record.MediaType = value; }
        }

        public string Title
        {
            get { return Record.Title; }
            set { Record.Title = value; }
        }

        public DateTime AddedTime
        {
            get { return this.Record.AddedTime; }
            set { this.Record.AddedTime = value; }
        }

        public DateTime ModifiedTime
        {
            get { return this.Record.ModifiedTime; }
            set { this.Record.ModifiedTime = value; }
        }

        #endregion

        #region IScanMedia Members

        public string Id
        {
            get { return downloadId; }
            set { downloadId = value; }
        }

        /// <summary>
        /// This setter is the only writer of downloadState; setting it to Failed ends any Open that
        /// is still waiting for the file.
        /// </summary>
        public DownloadStateType DownloadLocalType
        {
            get
            {
                return this.downloadState;
            }
            set
            {
                this.downloadState=value;
            }
        }

        #endregion
    }
}
