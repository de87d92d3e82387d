/*
 * Manages the notes of a backup device as one sync unit, delegating reading and writing to its
 * folder list. Load marks the folders busy and starts the list's load task, and Save hands off to
 * the list's save. PrepareSave picks what must happen before a save: nothing, a load to merge
 * into, or a full clear to overwrite. Statistics count notes and sum attachment sizes, loading
 * first when the folders are not yet loaded. The manager also holds the note id counter that every
 * folder's notes share.
 */
using System;
using System.Xml.Serialization;
using ZALRELIN.Device.Backup.Serialization;
using ZALRELIN.Device.Base;

namespace ZALRELIN.Device.Backup
{
	internal partial class NotesManager : INotesManager, IMobileResManager, IMobileSync, IMobileReadSync, IMobileWriteSync, IMobilePrepareSaveSync, IMobileStatistics
	{
        /// <summary>
        /// State is set to Busy before the task starts, so anyone reading SyncState sees the load
        /// as running.
        /// </summary>
        public IAsyncTask Load(SyncCompletedHandler completed, object userState)
        {
            folders.SyncState = SyncState.Busy;
            AsyncTask t = folders.GetLoadTask(completed, userState);
            t.Start();
            return t;
        }

        public SyncState SyncState
        {
            get { return folders.SyncState; }
        }

        public int SyncVersion
        {
            get { return folders.SyncVersion; }
        }

        public MobileSyncSupports SyncSupports
        {
            get { return MobileSyncSupports.Load | MobileSyncSupports.Save; }
        }

        /// <summary>
        /// Clears in memory only, marks the list as loaded and bumps its version, then completes at
        /// once.
        /// </summary>
        public IAsyncTask ClearAll(SyncCompletedHandler callback, object userState)
        {
            folders.ListClear();
            folders.SyncState = SyncState.OK;
            folders.IncVersion();
            return new DummyAsyncTask(true, callback, userState);
        }

        public IAsyncTask PrepareSave(PurposeOfPrepareSave purpose,
            SyncCompletedHandler completed, object userState)
        {
            switch (purpose)
            {
                case PurposeOfPrepareSave.Normal:
                    return new DummyAsyncTask(true, completed, userState);
                // A merge needs the current notes in memory, so it loads unless a load has already
                // succeeded.
                case PurposeOfPrepareSave.PrepareMerge:
                    if (SyncState == SyncState.OK)
                    {
                        return new DummyAsyncTask(true, completed, userState);
                    }
                    return Load(completed, userState);
                // An overwrite starts from an empty list.
                case PurposeOfPrepareSave.PrepareOverwrite:
                    return ClearAll(completed, userState);
                default:
                    throw new ArgumentOutOfRangeException("Purpose");
            }
        }
        public IAsyncTask CheckSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
        {
            return null; //no need check. Load/ClearAll is enough
        }
    }

    internal partial class NotesManager : INotesManager
    {
        private BackupDevice device;
        private NoteFolderList folders;

        /// <summary>
        /// Note id counter shared by all folders; raised by loaded notes and incremented by new
        /// ones.
        /// </summary>
        internal int maxId;

        public NotesManager(BackupDevice device)
        {
            this.device = device;
            folders = new NoteFolderList(this);
        }

        public BackupDevice Device
        {
            get { return device; }
        }

        INoteFolderList INotesManager.Folders
        {
            get { return folders; }
        }

        public NoteFolderList Folders
        {
            get { return folders; }
        }
    }
    internal partial class NotesManager : INotesManager
    {
        public MobileSyncMethods SupportSyncMethods
        {
            get { return MobileSyncMethods.Sequential; }
        }

        public IAsyncTask Save(SyncCompletedHandler completed, object userState)
        {
            IAsyncTask ret = folders.Save(completed, userState);
            return ret;
        }

        private StatItem statItem = new StatItem();
        public IStatItem StatItem
        {
            get { return statItem; }
        }

        /// <summary>
        /// OnStatLoaded is combined ahead of the caller's handler, so by delegate order it runs
        /// first and the figures are ready when the caller is told; when already loaded no new load
        /// is started.
        /// </summary>
        public IAsyncTask LoadStat(SyncCompletedHandler completed, object userState)
        {
            if (SyncState == SyncState.OK)
            {
                return new DummyAsyncTask(true,
                    new SyncCompletedHandler(OnStatLoaded) + completed, userState);
            }
            statItem.statState = SyncState.Busy;
            return Load(new SyncCompletedHandler(OnStatLoaded) + completed, userState);
        }

        /// <summary>
        /// Example: folders holding 3 and 2 notes, with attachments of sizes 100 and 50, give Count
        /// 5 and Size 150. A failed load marks the statistics as errored and leaves the earlier
        /// figures in place.
        /// </summary>
        void OnStatLoaded(object sender, SyncCompletedEventArgs e)
        {
            if (e.IsSuccessCompleted)
            {
                int count = 0;
                long size = 0;
                foreach (INoteFolder f in folders)
                {
                    count += f.Items.Count;
                    foreach (INoteItem n in f.Items)
                    {
                        foreach (INoteAttachment nat in n.Attachments)
                        {
                            size += nat.Size;
                        }
                    }
                }
                statItem.Count = count;
                statItem.Size = size;

                statItem.statState = SyncState.OK;
                statItem.IsDirtied = false;
            }
            else
            {
                statItem.statState = SyncState.Error;
            }
        }
    }
}
