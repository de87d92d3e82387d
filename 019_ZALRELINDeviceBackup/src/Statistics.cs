/*
 * Holds per-type item counts and sizes for a backup device, read from and written to one property
 * list through the device FileManager. Load and Save each run their worker on a new asynchronous
 * task. Assign merges counts from another statistics source, and the named properties look entries
 * up by data type. Reset increments SyncVersion, returns the state to its default and clears all
 * entries.
 */
namespace ZALRELIN.Device.Backup
{

  using System;
  using System.Collections.Generic;
  using ZALRELIN.Device.Backup.Serialization;
  using ZALRELIN.Device.Base;

  internal class Statistics : IMobileReadSync, IMobileWriteSync, IMobileAssignable, IDataStatistics, IDataStatistics2
  {
    const string StatisticsPListFileName = "Statistics.list";

    #region Fields

    private BackupDevice device;
    private SyncState syncState;
    private int syncVersion;
    private StatItems stats;

    #endregion

    #region Constructors

    internal Statistics(BackupDevice device)
    {
      this.device = device;
      this.stats = new StatItems();
    }

    #endregion

    #region Internal implements

    internal void Reset()
    {
      // The version changes on every reset, so a reader holding an older value can see that the
      // data was replaced.
      this.syncVersion++;
      this.syncState = default(SyncState);
      this.stats.Clear();
    }
    #endregion

    #region IMobileAssignable members

    public void Assign(object source)
    {
      // Entries are matched by type. A match gets the source's name, count and size, an unmatched
      // type is appended, and entries absent from the source are kept.
      IDataStatistics2 stat = source as IDataStatistics2;
      if (stat != null)
      {
        StatItem item;
        foreach (IStatItem2 obj in stat.Stats)
        {
          item = (StatItem)stats.Find(obj.Type);
          if (item != null)
          {
            item.Name = obj.Name;
            item.Count = obj.Count;
            item.Size = obj.Size;
          }
          else
          {
            item = new StatItem(obj.Name, obj.Type, obj.Count, obj.Size);
            stats.Add(item);
          }
        }
      }
    }

    #endregion

    #region IMobileReadSync members

    public IAsyncTask Load(SyncCompletedHandler callback, object userState)
    {
      AsyncTask task = AsyncTask.NewTask(string.Empty, this.LoadWorker, callback, userState);
      task.Start();
      return task;
    }

    private bool LoadWorker(AsyncTask task)
    {
      StatisticsContent content;
      bool value = this.device.FileManager.LoadPList<StatisticsContent>(StatisticsPListFileName, out content);
      // The list is cleared before the result is checked, so a failed load leaves it empty.
      this.stats.Clear();
      // The state becomes Initialized only when the read succeeded and produced a stats array;
      // otherwise it is InitializeFailed. The return value is the read result alone, so a
      // successful read with no stats returns true with a failed state.
      if (value && content != null && content.Stats != null)
      {
        StatItem item;
        foreach (StatRecord record in content.Stats)
        {
          item = new StatItem(record.Name, record.Type, record.Count, record.Size);
          this.stats.Add(item);
        }
        this.syncState = SyncState.Initialized;
      }
      else { this.syncState = SyncState.InitializeFailed; }

      return value;
    }

    public SyncState SyncState
    {
      get { return this.syncState; }
    }

    public int SyncVersion
    {
      get { return this.syncVersion; }
    }
    #endregion

    #region IMobilePrepareReadSync members

   
    public MobileSyncSupports SyncSupports
    {
      get { return MobileSyncSupports.Load | MobileSyncSupports.Save; }
    }

#endregion

    #region IMobileWriteSync members

    public IAsyncTask Save(SyncCompletedHandler callback, object userState)
    {
      AsyncTask task = AsyncTask.NewTask(string.Empty, this.SaveWorker, callback, userState);
      task.Start();
      return task;
    }

    private bool SaveWorker(AsyncTask task)
    {
      List<StatRecord> records = new List<StatRecord>();
      StatisticsContent content = new StatisticsContent();
      // Every entry, whatever its type, becomes one record in list order. The array is written
      // through SavePList, whose result is returned.
      foreach (IStatItem2 stat in this.stats)
      {
        records.Add(new StatRecord(stat));
      }
      content.Stats = records.ToArray();
      return this.device.FileManager.SavePList(StatisticsPListFileName, content);
    }

    #endregion

    #region IDataStatistics2 members

    public IStatItems Stats
    {
      get { return this.stats; }
    }

    #endregion

        #region IDataStatistics members

        public IStatItem Contacts
        {
            // Each named property returns the entry for its data type, or the shared empty item
            // when none is stored, so the result is never null.
            get { return this.stats.Get(MobileDataType.Contact); }
        }

        public IStatItem Sms
        {
            get { return this.stats.Get(MobileDataType.SMS); }
        }

        public IStatItem MMS
        {
            get { return this.stats.Get(MobileDataType.MMS); }
        }

        public IStatItem Msg
        {
            get { return this.stats.Get(MobileDataType.Msg); }
        }

        public IStatItem AppInfo
        {
            get { return this.stats.Get(MobileDataType.AppInfo); }
        }

        public IStatItem Photos
        {
            get { return this.stats.Get(MobileDataType.Photo); }
        }

        public IStatItem Musics
        {
            get { return this.stats.Get(MobileDataType.Music); }
        }

        public IStatItem Movies
        {
            get { return this.stats.Get(MobileDataType.Video); }
        }

        public IStatItem Calllog
        {
            get { return this.stats.Get(MobileDataType.Calllog); }
        }

        public IStatItem Events
        {
            get { return this.stats.Get(MobileDataType.Event); }
        }

        public IStatItem Playlists
        {
            get { return this.stats.Get(MobileDataType.Playlist); }
        }

        public IStatItem Medias
        {
            get { return this.stats.Get(MobileDataType.Media); }
        }

        public IStatItem Books
        {
            get { return this.stats.Get(MobileDataType.Book); }
        }

        public IStatItem Recordings
        {
            get { return this.stats.Get(MobileDataType.Recorder); }
        }

        public IStatItem Ringtones
        {
            get { return this.stats.Get(MobileDataType.Ringtone); }
        }

        public IStatItem Cameras
        {
            get { return this.stats.Get(MobileDataType.Camera); }
        }

        public IStatItem UserData
        {
            get { return this.stats.Get(MobileDataType.UserData); }
        }

        public IStatItem Pictures
        {
            get { return this.stats.Get(MobileDataType.Picture); }
        }
        #endregion
    }

  /// <summary>
  /// A list of stat entries searched by data type. Each lookup walks the list in order and uses the
  /// first entry whose type matches.
  /// </summary>
  internal class StatItems : List<IStatItem2>, IStatItems
  {
    /// <summary>
    /// Returns null when the type is missing, unlike Get. Assign relies on this to decide between
    /// updating and appending.
    /// </summary>
    public new IStatItem2 Find(MobileDataType type)
    {
      foreach (IStatItem2 item in this)
      { if (item.Type == type) { return item; } }

      return null;
    }

    public new bool Contains(MobileDataType type)
    {
      foreach (IStatItem2 item in this)
      { if (item.Type == type) { return true; } }

      return false;
    }

    /// <summary>
    /// One static default item shared by every list. Get returns this same instance for any missing
    /// type.
    /// </summary>
    static readonly StatItem empty = new StatItem();
    public IStatItem2 Get(MobileDataType type)
    {
      foreach (IStatItem2 item in this)
      { if (item.Type == type) { return item; } }

      return empty;
    }
  }
}
