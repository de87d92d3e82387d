/*
 * Base for playable media items stored in a record of type T. It exposes duration, artist, album,
 * genre and year from the record, and the path constructor also sets the category. Assign is
 * extended to copy these fields from any IPlayableMedia after the base fields.
 */
using ZALRELIN.Device;
using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup {
  abstract internal class PlayableMedia<T> : Media<T> where T : PlayableMediaRecord, new() {
    public PlayableMedia() {
    }

    public PlayableMedia(T record) : base (record) {
    }

    public PlayableMedia(string fullName, MediaCategoryType category) : base (fullName) {
      Record.Category = category;
    }

    public override void Assign(object source) {
      base.Assign(source);
      IPlayableMedia playableMedia = source as IPlayableMedia;
      if (playableMedia != null) {
        Record.Duration = playableMedia.Duration;
        Record.Artist = playableMedia.Artist;
        Record.Album = playableMedia.Album;
        Record.Genre = playableMedia.Genre;
        Record.Year = playableMedia.Year;
      }
    }

    #region IObjectIdKeyDataItem Members

    public object Id {
      get { return Record.Id; }
      // The value is unboxed straight to long: a boxed int throws InvalidCastException and null
      // throws NullReferenceException, so pass a long such as 12L.
      set { Record.Id = (long) value; }
    }

    #endregion

    #region IPlayableMidea Members

    public double Duration {
      get { return Record.Duration; }
      set { Record.Duration = value; }
    }

    public string Artist {
      get { return Record.Artist; }
      set { Record.Artist = value; }
    }

    public string Album {
      get { return Record.Album; }
      set { Record.Album = value; }
    }

    public string Genre {
      get { return Record.Genre; }
      set { Record.Genre = value; }
    }

    public int Year {
      get { return Record.Year; }
      set { Record.Year = value; }
    }
    #endregion
  }
}
