/*
 * Holds one folder of recovered videos together with the VideoList that it creates and owns.
 * VideoFolderList finds a folder by its Path. Id is a record number, which the path constructor
 * sets to 0. Committing the folder also commits its list, so Save and AcceptChanges settle the
 * folder and its videos together.
 */
using ZALRELIN.Device.Multimedia;
using System.Drawing;
using ZALRELIN.Device;
using ZALRELIN.IO;
using ZALRELIN.Device.Android.Broken.Recovery;
using System.IO;

namespace ZALRELIN.Device.Android.Broken
{
    internal class VideoFolder : DataItem<VideoFolder.VideoFolderRecord>, IVideoFolder
    {
        #region 局部变量

        VideoManager owner;
        VideoList list;
        string path;

        #endregion

        #region 构造函数

        public VideoFolder(VideoManager owner, string path, MediaFolderCategory category)
        {
            this.owner = owner;
            this.list = new VideoList(this);
            this.Record.Id = 0;
            this.Category = category;
            this.path = path;
        }

        /// <summary>
        /// This form leaves path null and Category at its default, so Path and Title return null.
        /// </summary>
        public VideoFolder(VideoManager owner, VideoFolderRecord record)
        {
            this.owner = owner;
            this.list = new VideoList(this);
            this.Record = record;
        }
        #endregion


        /// <summary>
        /// Commits the list after the folder, so pending additions from VideoList.Add are settled
        /// in the same call.
        /// </summary>
        public override void AcceptChanges()
        {
            base.AcceptChanges();
            this.list.AcceptChanges();
        }

        #region Record class

        internal class VideoFolderRecord : DataRecord
        {
            public long Id { get; set; }
        }

        #endregion

        public VideoManager Owner { get { return this.owner; } }

        #region IVideoFolder Members

        IVideoList IVideoFolder.Items { get { return this.list; } }

        public VideoList Items { get { return this.list; } }

        public object Id
        {
            // Boxes the record's long id; every folder built from a path reports 0.
            get { return this.Record.Id; }
        }

        #endregion

        #region IMediaFolder Members

        public IAsyncTask GetThumbnail(IFileConsumer storage, Size resolution, SyncCompletedHandler completed, object userState)
        {
            // Folders have no thumbnail, so callers receive null rather than a task.
            return null;
        }

        public MediaFolderCategory Category { get; set; }

        public MediaFolderKind Kind { get; set; }

        public string Path { get {return path; } }

        public MediaAttributes Attributes
        {
            get { return MediaAttributes.None; }
        }

        #endregion

        #region OnSaveCompleted & OnSaveWork

        protected virtual bool OnSaveWork(AsyncTask task, object userState)
        {
            switch (ItemState)
            {
                case DataItemState.Deleted:
                    // A Deleted folder commits during the work step, which also commits its video
                    // list through the AcceptChanges override.
                    AcceptChanges();
                    break;
            }
            return true;
        }

        private void OnSaveCompleted(object sender, SyncCompletedEventArgs e)
        {
            if (e.Result == SyncResult.Completed)
            {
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

        public string Title
        {
            // Gives the last path segment, so "scan\\Videos" gives "Videos", and a path ending in
            // a separator gives an empty string. The setter discards its value.
            get { return System.IO.Path.GetFileName(this.path); }
            set { }
        }
    }
}
