/*
 * Wallpaper settings for a backup device. Loading and saving delegate to the wallpaper list, whose
 * tasks run inside this manager's task.
 */
namespace ZALRELIN.Device.Backup
{
  using ZALRELIN.Device.Base;

  internal class WallpaperSettingManager : ReadWriteSync, IWallpaperSetting
  {
    #region Fields

    private BackupDevice device;
    private WallpaperList wallpapers;

    #endregion

    #region Constructors

    internal WallpaperSettingManager(BackupDevice device)
    {
      this.device = device;
      // The list is given this manager so that its wallpapers can reach the device FileManager.
      this.wallpapers = new WallpaperList(this);
    }

    #endregion

    #region Overriden

    protected override bool OnLoad(AsyncTask task, object userState)
    {
      AsyncTask loader = this.wallpapers.GetLoadTask(null, null);
      // The list's load result becomes this manager's result, and the inner task gets no handlers
      // of its own.
      return task.ExecuteTask(loader);
    }

    protected override bool OnSave(AsyncTask task, object userState)
    {
      AsyncTask saver = this.wallpapers.GetSaveTask(null, null, null);
      return task.ExecuteTask(saver);
    }

    #endregion

    #region IWallpaperSetting members
    public BackupDevice Device
    {
      get { return this.device; }
    }

    public IWallpaperList Items
    {
      get { return this.wallpapers; }
    }

    #endregion
  }
}
