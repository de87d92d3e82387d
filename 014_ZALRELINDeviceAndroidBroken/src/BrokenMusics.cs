/*
 * Represents audio files found by a scan as Music items held in a MusicList. MusicList.Add copies
 * a ScanMedia's name, id, size and status into a new Music and points its Path at a file under the
 * device's scan save folder. Open and Get both wait for the file at that Path and stop when the
 * item's download state, set from outside through DownloadLocalType, reaches Failed. Saving runs
 * on a SyncItemAsyncTask that commits the item's pending changes.
 */
using System;
using System.Drawing;

namespace ZALRELIN.Device.Android.Broken
{
    class MusicList : DataItemList<Music, IAudio>, IAudioList
    {
        MusicManager owner;

        public MusicList(MusicManager owner)
        {
            this.owner = owner;
        }

        public MusicManager MusicManager { get { return owner; } }

        /// <summary>
        /// Path is the scan save folder joined with the media Id stripped of its extension, so an
        /// Id of "a1.mp3" gives the folder joined with "a1". FileName is assigned first, and its
        /// setter fills the record's title and extension.
        /// </summary>
        public Recovery.IScanMedia Add(Recovery.ScanMedia media)
        {
            Music m = new Music(this);

            m.FileName = media.FileName;
            m.Path = System.IO.Path.Combine(owner.Device.ScanSavePath, System.IO.Path.GetFileNameWithoutExtension(media.Id));
            m.Id = media.Id;
            m.Size = media.Size;
            m.IsDeleted = media.IsDeleted;
            m.FileValid = media.FileValid;
            base.Add(m);
            return m;
        }

        public IAudio Add(string destFilePath)
        {
            return null;
        }

        public IAudio Add(string destFileName, MediaCategoryType category)
        {
            return null;
        }

        /// <summary>
        /// Linear scan that returns the first item whose Path equals the argument by ordinal string
        /// comparison, or null.
        /// </summary>
        public IAudio Find(string path)
        {
            foreach (Music m in this)
            {
                if (m.Path == path)
                {
                    return m;
                }
            }
            return null;
        }

        /// <summary>
        /// The id is cast to string, so a non-string argument throws InvalidCastException. The
        /// comparison is against the scan Id kept in downloadId, not the record's numeric id, so a
        /// null id matches the first item whose Id was never set.
        /// </summary>
        public IAudio Find(object id)
        {
            foreach (Music m in this)
            {
                if (m.Id == (string)id)
                {
                    return m;
                }
            }
            return null;
        }
    }

    class Music : DataItem<Music.MusicRecord>, IAudio, IThumbnailMedia, Recovery.IScanMedia
    {
        public class MusicRecord : DataRecord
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

            public string mimeType = String.Empty;

            public string album;
            public string artist;
            public string genre;
            public int year;

            public StoreMedium storeMedium = StoreMedium.Internal;
            public MediaType type = MediaType.File;
            public MediaCategoryType category = MediaCategoryType.File;

            public MusicRecord() { }
            public MusicRecord(string path, long id)
            {
                this.id = id;
                title = System.IO.Path.GetFileNameWithoutExtension(path);
                this.path = path;
                filename = System.IO.Path.GetFileName(path);
                extension = System.IO.Path.GetExtension(path).TrimStart('.');
            }
        }

        MediaAttributes attrs = MediaAttributes.Normal;
        MusicList parent;
        /// <summary>
        /// Backs both Id and the IObjectIdKeyDataItem key. The MusicRecord id field is a separate
        /// value.
        /// </summary>
        string downloadId;
        /// <summary>
        /// Read on every pass of the Open polling loop. Only Failed ends that loop without a file.
        /// </summary>
        Recovery.DownloadStateType downloadState;

        public Music(MusicList parent)
        {
            this.parent = parent;
            Record = new Music.MusicRecord();
        }

        /// <summary>
        /// Runs on the save task. Only an item in the Added or Updated state commits here; any
        /// other state passes through untouched, and the work still reports true.
        /// </summary>
        protected virtual bool OnSaveWork(AsyncTask task, object userState)
        {
            DataItemState state = ItemState;
            if (state == DataItemState.Added || state == DataItemState.Updated)
            {
                AcceptChanges();
            }
            return true;
        }

        /// <summary>
        /// On a Succeeded result AcceptChanges runs a second time. On any other result the item
        /// keeps the state the work step left.
        /// </summary>
        void OnSaveCompleted(object sender, SyncCompletedEventArgs e)
        {
            if (e.Result == SyncResult.Succeeded)
            {
                AcceptChanges();
            }
        }

        /// <summary>
        /// The task is started before it is returned, so the caller only waits on it or observes
        /// it.
        /// </summary>
        public IAsyncTask Save(SyncItemCompletedHandler callback, object userState)
        {
            SyncItemAsyncTask r = new SyncItemAsyncTask(OnSaveWork, null, OnSaveCompleted, userState, callback, this);
            r.Start();
            return r;
        }

        public IAsyncTask Put(IFileProvider source, SyncCompletedHandler completed, object userState)
        {
            return null;
        }

        bool OnReadThumbnailWork(AsyncTask task, object userState)
        {
            bool r = false;
            return r;
        }

        public IAsyncTask GetThumbnail(IFileConsumer storage, Size resolution, SyncCompletedHandler completed, object userState)
        {
            var r = new AsyncTask(OnReadThumbnailWork, storage, completed, userState);
            return r;
        }

        public IAsyncTask SetThumbnail(IFileProvider source, SyncCompletedHandler completed, object userState)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// ReadFileTask waits for the file at Path and then copies it into storage.
        /// </summary>
        public IAsyncTask Get(IFileConsumer storage, SyncCompletedHandler completed, object userState)
        {
            var r = new Recovery.ReadFileTask(this, Path, storage, completed, userState);
            return r;
        }

        /// <summary>
        /// For read access, checks every 500 ms for the file at Path and opens it read-only once it
        /// exists. This blocks the caller until the file appears, or returns null once
        /// DownloadLocalType is Failed. Any other access value returns null at once.
        /// </summary>
        public System.IO.Stream Open(FileStreamAccess access, System.IO.FileOptions options)
        {
            if (FileStreamAccess.Read == access)
            {
                while (downloadState != Recovery.DownloadStateType.Failed)
                {
                    if (System.IO.File.Exists(Path))
                    {
                        return System.IO.File.OpenRead(Path);
                    }
                    System.Threading.Thread.Sleep(500);    
                }
                return null;
            }
            return null;
        }

        public double Duration
        {
            get { uint ms = 0; return ((double)ms) / 1000; }
        }

        public string MimeType { get { return Record.mimeType; } }

        public string Artist
        {
            get { return Record.artist; }
            set { Record.artist = value; }
        }
        public string Album
        {
            get { return Record.album; }
            set { Record.album = value; }
        }
        public string Genre
        {
            get { return Record.genre; }
            set { Record.genre = value; }
        }
        public int Year
        {
            get { return Record.year; }
            set { Record.year = value; }
        }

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
                // "song.mp3" gives ".mp3", which the Replace turns into " mp3" and the trim into
                // "mp3". The title becomes "song".
                Record.extension = System.IO.Path.GetExtension(Record.filename).Replace('.', ' ').TrimStart();
                Record.title = System.IO.Path.GetFileNameWithoutExtension(Record.filename);
            }
        }

        public string Path { get { return Record.path; } set { Record.path = value; } }

        public string Extension { get { return Record.extension; } }

        public long Size
        {
            get { return Record.fileSize; }
            set { Record.fileSize = value; }
        }

        public DateTime AddedTime { get { return Record.addedTime; } }

        public DateTime ModifiedTime { get { return Record.modifiedTime; } }

        public StoreMedium StoreMedium { get { return Record.storeMedium; } }

        public MediaType MediaType { get { return Record.type; } }

        public MediaAttributes Attributes { get { return attrs; } }

        public MediaCategoryType Category { get { return Record.category; } }

        public string Id
        {
            get { return downloadId; }
            set { downloadId = value; }
        }

        object IObjectIdKeyDataItem.Id { get { return this.Id; } }


        public MusicManager MusicManager {get { return parent.MusicManager;} }

        public MusicList Parent 
        { 
            get { return parent;} 
            internal set {parent = value; }
        }


        public Recovery.FileValidLevel FileValid
        {
            get;
            internal set;
        }

        public bool IsDeleted
        {
            get;
            internal set;
        }

        /// <summary>
        /// Open and ReadFileTask both stop waiting once this reads Failed.
        /// </summary>
        public Recovery.DownloadStateType DownloadLocalType
        {
            get { return this.downloadState; }
            set { this.downloadState = value; }
        }
    }
}
