/*
 * Loads and saves the backup's music catalog in the Music.list plist and rebuilds Music items into
 * the shared MusicList. LoadStat reuses a load that has already succeeded or starts a new one.
 * OnStatLoaded then fills the statistics item with the count and the total size. The class is
 * split across partial files that hold the interface members and the statistics field.
 */
using ZALRELIN.ExtLib;
using ZALRELIN.Conversion;
using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup
{
    internal partial class MusicManager : ReadWriteSync, IMusicManager
    {
        #region Private Variable

        private const string MusicListFileName = "Music.list";

        private BackupDevice device;
        private MusicList musicList;
        private Playlists playLists;
        #endregion

        #region Initialize and Dispose
        /// <summary>
        /// 备份方式创建音乐视频管理
        /// </summary>
        /// <param name="device"></param>
        public MusicManager(BackupDevice device)
        {
            this.device = device;
            musicList = new MusicList(this);
            playLists = new Playlists(device);
        }
        #endregion

        #region Response/Request
        /// <summary> 加载音乐统计数据 </summary>
        public IAsyncTask LoadStat(SyncCompletedHandler completed, object userState)
        {
            if (SyncState == SyncState.LoadSucced)
            {
                // When the catalog is already loaded, the finished task still runs OnStatLoaded,
                // so the statistics are refreshed from the current list before completed runs.
                return new DummyAsyncTask(true, OnStatLoaded + (SyncCompletedHandler)completed, userState);
            }
            else
            {
                // Statistics are marked as loading before the load begins.
                statItem.statState = SyncState.Loading;
                return Load(OnStatLoaded + (SyncCompletedHandler)completed, userState);
            }
        }

        void OnStatLoaded(object sender, SyncCompletedEventArgs e)
        {
            // On failure the previous count and size are kept; only the state changes to failed.
            if (e.IsSuccessCompleted)
            {
                statItem.Count = musicList.Count;
                statItem.Size = musicList.TotalSize;
                statItem.statState = SyncState.LoadSucced;
                statItem.IsDirtied = false;
            }
            else
            {
                statItem.statState = SyncState.LoadFailed;
            }
        }

        protected override bool OnLoad(AsyncTask task, object userState)
        {
            // Cleared first so a reload replaces the items instead of appending; a missing file
            // leaves the list empty.
            musicList.ListClear();
            MusicContent Container = device.FileManager.LoadPList<MusicContent>(MusicListFileName);
            if (Container != null)
            {
                foreach (Backup.Serialization.AudioRecord record in Container.Musics)
                {
                    Music lib = new Music(this, record);
                    musicList.ListAdd(lib);
                    // Accepted so loaded items start without pending changes.
                    lib.AcceptChanges();
                }
            }
            return true;
        }

        protected override bool OnSave(AsyncTask task, object userState)
        {
            MusicContent Container = new MusicContent();
            // Changes are accepted before the records are gathered and again after a successful
            // write; on failure, false is returned to the save task.
            musicList.AcceptChanges();
            Container.Musics = musicList.GetRecords<Backup.Serialization.AudioRecord>();
            bool result = device.FileManager.SavePList(MusicListFileName, Container);
            if (result)
                musicList.AcceptChanges();
            return result;
        }
        #endregion
    }
}
