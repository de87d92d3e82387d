/*
 * A wallpaper media item tied to its setting manager, from which it takes the device FileManager.
 * It adds a wallpaper type and kind to the record.
 */
namespace ZALRELIN.Device.Backup
{

  using System;
  using ZALRELIN.Device.Backup.Serialization;

  internal class Wallpaper : Media<WallpaperRecord>, IWallpaper
  {
    #region Fields

    private WallpaperSettingManager owner;

    #endregion

    #region Constructors

    public Wallpaper(WallpaperSettingManager owner, WallpaperRecord record) : base(record) { this.owner = owner; }

    /// <summary>
    /// The base path constructor fills names, types and timestamps from fileName before the type is
    /// stored.
    /// </summary>
    public Wallpaper(WallpaperSettingManager owner, string fileName, WallpaperType type)
      : base(fileName)
    {
      this.owner = owner;
      this.Record.Type = type;
    }

    #endregion

    #region IMobileAssignable members

    public override void Assign(object source)
    {
      base.Assign(source);
      // Type and kind are copied after all base fields, and only when the source is a wallpaper.
      IWallpaper wall = source as IWallpaper;
      if (wall != null)
      {
        this.Type = wall.Type;
        this.Kind = wall.Kind;
      }
    }

    #endregion

    #region IWallpaper members

    public override FileManager FileManager
    {
      get { return this.owner.Device.FileManager; }
    }

    public WallpaperType Type
    {
      get { return this.Record.Type; }
      set { this.Record.Type = value; }
    }

    public WallpaperKind Kind
    {
      get { return this.Record.Kind; }
      set { this.Record.Kind = value; }
    }

    #endregion
  }
}
