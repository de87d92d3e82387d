/*
 * Photo media item whose data lives in a PhotoRecord. It is built either from a stored record or
 * from a new file path with an id, a media type and times. It reaches the device's FileManager
 * through its owning folder's manager, and Assign copies photo fields from another IPhoto.
 */
using System;
using System.Drawing;
using ZALRELIN.Device;
using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup {
  internal class Photo : Media<PhotoRecord>, IPhoto {
    // Data members
    PhotoFolder folder;

    public Photo(PhotoFolder folder, PhotoRecord record) {
      this.folder = folder;
      this.Record = record;
    }

    public Photo(PhotoFolder folder, long id, string fullName, MediaType mediaType, DateTime createTime, DateTime modifiedTime) : base (fullName) {
      this.folder = folder;
      Record.Id = id;
      MediaType = mediaType;
      AddedTime = createTime;
      ModifiedTime = modifiedTime;
    }

    public override FileManager FileManager {
      get {
        // This needs a folder that has an owner, so a photo made with a null folder throws here.
        return folder.Owner.Device.FileManager;
      }
    }

    /// <summary>
    /// Base fields are copied first. Orientation, coordinates and resolution follow only when the
    /// source is an IPhoto, so a source of any other kind leaves them unchanged.
    /// </summary>
    public override void Assign(object source) {
      base.Assign(source);
      IPhoto photo = source as IPhoto;
      if (photo != null) {
        Record.Orientation = photo.Orientation;
        Record.Latitude = photo.Latitude;
        Record.Longitude = photo.Longitude;
        Record.Resolution = photo.Resolution;
      }
    }

    public PhotoOrientation Orientation {
      get { return Record.Orientation; }
    }

    #region IObjectIdKeyDataItem Members

    public object Id {
      get { return Record.Id; }
    }

    #endregion

    #region IGeoCoding Members

    public double Latitude {
      get { return Record.Latitude; }
      set { Record.Latitude = value; }
    }

    public double Longitude {
      get { return Record.Longitude; }
      set { Record.Longitude = value; }
    }

    #endregion

    #region IVisualMedia Members

    public Size Resolution {
      get { return Record.Resolution; }
      set { Record.Resolution = value; }
    }
    #endregion
  }
}
