/*
 * A list of wallpapers stored in one property list through the device FileManager. Add places bare
 * file names under the card's Wallpapers folder.
 */
namespace ZALRELIN.Device.Backup
{
  using System.IO;
  using ZALRELIN.Device.Backup.Serialization;
  using ZALRELIN.Device.Base;

  internal class WallpaperList : ReadWriteSyncItemList<Wallpaper, IWallpaper>, IWallpaperList
  {
    const string ListFileName = "Wallpaper.list";

    private WallpaperSettingManager owner;

    public WallpaperList(WallpaperSettingManager owner)
    {
      this.owner = owner;
    }

    const string FileFolder = "Wallpapers";

    #region IWallpaperList members

    IWallpaper IWallpaperList.Add(string fileName, WallpaperType category)
    {
      string pathName;
      // A name without a directory, such as "sea.jpg", becomes <card root>/Wallpapers/sea.jpg
      // after invalid file-name characters are replaced. A name that has a directory is used as
      // given.
      if (string.IsNullOrEmpty(UnixPath.GetDirectoryName(fileName)))
      {
        pathName = UnixPath.Combine(owner.Device.StorageInfos.Card.RootPath,
            UnixPath.Combine(FileFolder, PathUtils.ReplaceFileNameInvalidChars(fileName)));
      }
      else { pathName = fileName; }

      Wallpaper wall = new Wallpaper(this.owner, pathName, category);
      this.Add(wall);
      return wall;
    }

    #endregion

    #region Overriden

    protected override bool OnLoad(AsyncTask task, object userState)
    {
      // The list is cleared first, and loading reports success even when no content is read, which
      // leaves the list empty.
      this.ListClear();
      WallpaperContent content = (WallpaperContent)this.owner.Device.FileManager.LoadPList<WallpaperContent>(ListFileName);
      if (content != null)
      {
        Wallpaper obj;
        foreach (WallpaperRecord record in content.Items)
        {
          obj = new Wallpaper(this.owner, record);
          this.ListAdd(obj);
          // Loaded items are accepted right away, so they start unchanged.
          obj.AcceptChanges();
        }
      }
      return true;
    }

    protected override bool OnSave(AsyncTask task, object userState)
    {
      WallpaperContent content = new WallpaperContent();
      content.Items = this.GetRecords<WallpaperRecord>();
      bool value = this.owner.Device.FileManager.SavePList(ListFileName, content);
      // Changes are accepted only after a successful write.
      if (value) { this.AcceptChanges(); }

      return value;
    }
    #endregion
  }
}
