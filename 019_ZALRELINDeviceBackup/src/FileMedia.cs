/*
 * Exposes a file on the device as a record-backed media item. The record is filled from a path or
 * from another file item, and the file's bytes move through the subclass's FileManager. Paths go
 * to FileManager without their leading slash. The record keeps times in UTC, while the properties
 * read and write local time. Put sets size and timestamps before the upload and reads the stored
 * size back once it completes.
 */
namespace ZALRELIN.Device.Backup
{

  using System;
  using System.IO;
  using ZALRELIN.Device.Backup.Serialization;
  using ZALRELIN.Device.Base.Utility;

  internal abstract class FileMedia<T> : ThumbnailMedia<T> where T : FileMediaRecord, new()
  {
    public FileMedia()
      : base()
    {
      // A new item is readable, writable and deletable and is stored on internal memory; the path
      // constructor inherits these settings.
      this.Record.Attributes = MediaAttributes.Readable | MediaAttributes.Writable | MediaAttributes.Deletable;
      this.Record.StoreMedium = StoreMedium.Internal;
    }

    public FileMedia(T record)
      : base(record)
    {
    }

    public FileMedia(string fullName)
      : this()
    {
      // Invalid path characters become spaces, and when nothing is left only the timestamps below
      // are set. For "/DCIM/a.jpg" the title is "a", the file name "a.jpg" and the extension
      // "jpg", and the media and MIME types are looked up from that extension.
      fullName = UnixPath.ReplacePathInvalidChars(fullName, ' ');
      if (!string.IsNullOrEmpty(fullName))
      {
        this.Record.Title = UnixPath.GetFileNameWithoutExtension(fullName);
        this.Record.FileName = UnixPath.GetFileName(fullName);
        string type = this.Record.Extension = UnixPath.GetExtensionWithoutDot(fullName);
        this.Record.Path = fullName;
        this.Record.MediaType = MediaTypeHelper.MediaTypeByExtension(type);
        this.Record.MimeType = ZALRELIN.Common.MimeTypes.MimeTypeByExtension(type);
      }

      // Both times get the same instant, so a new item starts with equal added and modified times.
      this.Record.ModifiedTime = this.Record.AddedTime = DateTimeUtility.LocalToUtc(DateTime.Now);
    }

    #region IMobileAssignable members

    public override void Assign(object source)
    {
      base.Assign(source);
      IFileMedia file = source as IFileMedia;
      // Size and media type are always taken from the source. Title, file name and extension only
      // fill fields that are empty. Source times are treated as local and skipped when they equal
      // DateTime.MinValue.
      if (file != null)
      {
        this.Record.Size = file.Size;
        this.Record.MediaType = file.MediaType;
        if (string.IsNullOrEmpty(this.Title)) { this.Record.Title = file.Title; }
        if (string.IsNullOrEmpty(this.FileName)) { this.Record.FileName = file.FileName; }
        if (string.IsNullOrEmpty(this.Extension)) { this.Record.Extension = file.Extension; }
        if (file.AddedTime != DateTime.MinValue) { this.Record.AddedTime = DateTimeUtility.LocalToUtc(file.AddedTime); }
        if (file.ModifiedTime != DateTime.MinValue) { this.Record.ModifiedTime = DateTimeUtility.LocalToUtc(file.ModifiedTime); }
      }
    }

    #endregion

    #region IFileMedia members
    public MediaType MediaType
    {
      get { return this.Record.MediaType; }
      set { this.Record.MediaType = value; }
    }

    public string Title
    {
      get { return this.Record.Title; }
      set { this.Record.Title = value; }
    }

    public string FileName
    {
      get { return this.Record.FileName; }
      set { this.Record.FileName = value; }
    }

    public string LocalPath
    {
      get
      {
        string path = this.Record.Path;
        // Strips every leading slash, so "/DCIM/a.jpg" becomes "DCIM/a.jpg", the form passed to
        // FileManager.
        if (!string.IsNullOrEmpty(path)) { path = path.TrimStart('/'); }

        return path;
      }
    }

    public string Path
    {
      get { return this.Record.Path; }
    }

    public string Extension
    {
      get { return this.Record.Extension; }
      set { this.Record.Extension = value; }
    }

    public string MimeType
    {
      get { return this.Record.MimeType; }
      set { this.Record.MimeType = value; }
    }

    public StoreMedium StoreMedium
    {
      get { return this.Record.StoreMedium; }
      set { this.Record.StoreMedium = value; }
    }

    public MediaAttributes Attributes
    {
      get { return this.Record.Attributes; }
    }

    public DateTime AddedTime
    {
      // The record holds UTC, and the conversion happens on each read and write.
      get { return DateTimeUtility.UtcToLocal(this.Record.AddedTime); }
      set { this.Record.AddedTime = DateTimeUtility.LocalToUtc(value); }
    }

    public DateTime ModifiedTime
    {
      get { return DateTimeUtility.UtcToLocal(this.Record.ModifiedTime); }
      set { this.Record.ModifiedTime = DateTimeUtility.LocalToUtc(value); }
    }

    public long Size
    {
      get { return this.Record.Size; }
    }

    public Stream Open(FileStreamAccess mode, FileOptions options)
    {
      return this.FileManager.Open(this.LocalPath, mode, options);
    }

    public IAsyncTask Get(IFileConsumer storage, SyncCompletedHandler completed, object userState)
    {
      return this.FileManager.GetFile(this.LocalPath, storage, completed, userState);
    }

    public IAsyncTask Put(IFileProvider source, SyncCompletedHandler completed, object userState)
    {
      // Size is taken from the provider up front and replaced in OnPut with the size FileManager
      // reports after the write.
      this.Record.Size = source.Length;
      IFileInfo info = source as IFileInfo;
      if (info != null)
      {
        DateTime stamp = info.CreationTime;
        // An unset creation or write time from the provider leaves the current value. Set times go
        // through the properties and are stored as UTC.
        if (stamp != default(DateTime))
        { this.AddedTime = stamp; }

        stamp = info.LastWriteTime;
        if (stamp != default(DateTime))
        { this.ModifiedTime = stamp; }
      }
      // A combined delegate invokes its parts in the order they were combined, so OnPut updates
      // the size before the caller's handler runs.
      return this.FileManager.PutFile(this.LocalPath, source, this.OnPut + completed, userState);
    }

    protected virtual void OnPut(object sender, SyncCompletedEventArgs e)
    {
      this.Record.Size = this.FileManager.FileSize(this.LocalPath);
    }
    #endregion
  }
}
