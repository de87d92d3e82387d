/*
 * Loads the device's audio files into a single flat MusicList and reports sync state. Load sets
 * Synchronizing and starts an AsyncTask that runs LoadMusics. Under a lock, LoadMusics clears the
 * list, opens the device file system, walks all directories below the root depth-first and adds
 * each non-empty archive file with a supported extension. The load ends as Synchronized, or as
 * SynchronizeFailed on a zero handle or an exception, and SyncVersion rises by one either way.
 */
using System;
using System.IO;
using ZALRELIN.Device.Base;
using System.Diagnostics;

namespace ZALRELIN.Device.Symbian
{
    class MusicManager : IMusicManager
    {
        // 音乐列表
        MusicList musicList = new MusicList();
        FileManager fileManager;
        // 当前同步状态
        SyncState syncState;
        // 当前版本
        int syncVersion;
        // 支持的音乐文件类型
        static string[] supportFileExtensions = new string[]{
            "mp3",//MP3
            "m4a",//MP4
            "m4b",
            "m4r",
            "aac",
            "wav",
            "aif",
            "aiff",
            "ape",
            "flac",
            "amr",
            "wma",
            "au",
            "mka",
            "mp2",
            "ogg",
            "ra",
            "ram",
            "ac3"
        };

        public MusicManager(IFileManager fileManager)
        {
            // The as cast yields null for an IFileManager that is not a FileManager, and every
            // file operation in the loader goes through this field.
            this.fileManager = fileManager as FileManager; ;
        }


        #region IMusicManager Members

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="callback"></param>
        /// <param name="userState"></param>
        /// <returns></returns>
        public IAsyncTask Load(SyncCompletedHandler callback, object userState)
        {
            // Passes page size 50 and no page handler; the paged overload does not use either and
            // starts a full load.
            return Load(50, null, callback, userState);
        }

        /// <summary>
        /// 异步加载所有音乐
        /// </summary>
        /// <param name="pageSize"></param>
        /// <param name="pageCompleted"></param>
        /// <param name="completed"></param>
        /// <param name="userState"></param>
        /// <returns></returns>
        public IAsyncTask Load(int pageSize, SyncPageReadHandler pageCompleted, SyncCompletedHandler completed, object userState)
        {
            // 正在同步
            this.syncState = SyncState.Synchronizing;

            // 异步加载数据
            AsyncTask task = new AsyncTask(LoadMusics, null, completed, userState);
            task.Start();
            return task;
        }

        bool LoadMusics(AsyncTask task, object userState)
        {
            // Locking on the manager keeps overlapping loads from clearing and filling the shared
            // music list at the same time.
            lock (this)
            {
                const string rootPath = @"\\";
                // Clearing first means each load rebuilds the list from scratch instead of adding
                // to the last result.
                this.musicList.ListClear();

                // 打开文件系统
                IntPtr fsHanlde = fileManager.OpenFileSystem();

                try
                {

                    // 打开文件系统成功
                    if (fsHanlde != IntPtr.Zero)
                    {
                        // Only a walk that completes without throwing sets Synchronized; an
                        // exception leaves the items added so far in the list and sets
                        // SynchronizeFailed.
                        LoadFilesRecursive(rootPath, fsHanlde);
                        this.syncState = SyncState.Synchronized;
                    }
                    else
                    {
                        this.syncState = SyncState.SynchronizeFailed;
                    }
                }
                catch (Exception e)
                {
                    this.syncState = SyncState.SynchronizeFailed;
                    Trace.WriteLine(e.Message);
                    Trace.WriteLine(e.StackTrace);
                }
                finally
                {
                    // The handle is given back to the file manager on every path out of the try,
                    // including when opening returned a zero handle.
                    fileManager.CloseFileSystem(fsHanlde);
                }


                // 版本加一
                this.syncVersion++;
            }
            // True only when the state is Synchronized, so a zero handle or an exception makes the
            // task body return false.
            return this.syncState == SyncState.Synchronized;
        }

        /// <summary>
        /// Unlike the video loader, directories are not turned into folders here. Each directory's
        /// files are scanned and then its subdirectories are visited, so items land in the list in
        /// depth-first order.
        /// </summary>
        internal void LoadFilesRecursive(string parentPath, IntPtr fsHanlde)
        {
            IDeviceFileInfo[] dirs = this.fileManager.GetDirectories(parentPath, fsHanlde);
            foreach (IDeviceFileInfo dir in dirs)
            {
                IDeviceFileInfo[] files = this.fileManager.GetFiles(dir.Path, fsHanlde);
                foreach (IDeviceFileInfo file in files)
                {
                    // 该文件为音乐文件
                    if (!file.IsFolder && (file.FileAttributes & FileAttributes.Archive) == FileAttributes.Archive && file.Length > 0 && IsSupported(file.Name))
                    {
                        Trace.WriteLine("Symbian Music:" + file.Path);
                        IAudio music = this.musicList.AddMusic(file, this.fileManager);
                        music.AcceptChanges();
                    }
                }

                LoadFilesRecursive(dir.Path, fsHanlde);
            }
        }

        /// <summary>
        /// Delegates the extension check to PathUtils, passing this manager's own list of audio
        /// extensions.
        /// </summary>
        internal static bool IsSupported(string fileName)
        {
            return PathUtils.IsSupportFile(supportFileExtensions, fileName);
        }
        #endregion



        public IAudioList Musics
        {
            get { return this.musicList; }
        }

        #region IMobileSync Members

        public IAsyncTask Save(SyncCompletedHandler allCompleted, SyncItemCompletedHandler itemCompleted, object userState)
        {
            return null;
        }

        public IAsyncTask Save(SyncCompletedHandler callback, object userState)
        {
            return null;
        }


        public MobileSyncMethods SupportSyncMethods
        {
            get { return MobileSyncMethods.None; }
        }

        public SyncState SyncState
        {
            get { return this.syncState; }
        }

        /// <summary>
        /// 音乐列表的版本
        /// </summary>
        public int SyncVersion
        {
            get { return this.syncVersion; }
        }

        public MobileSyncSupports SyncSupports
        {
            get { return MobileSyncSupports.Read; }
        }

        #endregion

        #region IMusicManager Members
        public string[] SupportFileExtensions
        {
            get { return supportFileExtensions; }
        }
        public IEncodeParams EncodeParams
        {
            get { return null; }
        }

        #endregion

        #region IMediaResManager Members

        public MediaCapacitability Capacitabilities
        {
            get
            {
                return MediaCapacitability.ReadMedia | MediaCapacitability.AddOrUpdateCategory;
            }
        }


        public IAsyncTask ClearAll(SyncCompletedHandler callback, object userState)
        {
            return null;
        }

        #endregion

        #region IMusicManager Members


        public IPlaylists Playlists
        {
            get { return null; }
        }



        public IAudioCategoryList Artists
        {
            get { return null; }
        }

        public IAudioCategoryList Albums
        {
            get { return null; }
        }

        public IAudioCategoryList Genres
        {
            get { return null; }
        }


        #endregion
    }
}
