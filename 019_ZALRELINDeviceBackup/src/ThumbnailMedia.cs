/*
 * Adds thumbnail reading and writing to device items whose record can hold either thumbnail bytes
 * or a path to a thumbnail file. Subclasses supply the FileManager used for the file transfers.
 */
namespace ZALRELIN.Device.Backup
{

  using System;
  using System.Drawing;
  using System.IO;
  using ZALRELIN.Device.Backup.Serialization;

  internal abstract class ThumbnailMedia<T> : DeviceObject<T> where T : ThumbnailMediaRecord, new()
  {
    private const string thumbnailsPath = "Thumbnails";

    public abstract FileManager FileManager { get; }

    public ThumbnailMedia() : base() { }

    public ThumbnailMedia(T record) : base(record) { }

    #region IThumbnailMedia members

    public IAsyncTask GetThumbnail(IFileConsumer storage, Size resolution,
        SyncCompletedHandler completed, object userState)
    {
      AsyncTask task = AsyncTask.NewTask<IFileConsumer, Size>(string.Empty,
          this.DoGetThumbnail, storage, resolution, completed, userState);
      task.Start();
      return task;
    }

    private bool DoGetThumbnail(AsyncTask task, IFileConsumer storage, Size resolution)
    {
      byte[] data = this.Record.Thumbnail;
      // Embedded bytes take precedence. The stored file is fetched only when there are none, and
      // with neither the task reports false.
      bool value = data != null && data.Length > 0;
      if (value)
      {
        using (Stream stream = storage.Create(FileOptions.SequentialScan))
        {
          stream.Write(data, 0, data.Length);
        }
      }
      else if (!string.IsNullOrEmpty(this.Record.ThumbnailPath))
      {
        // The file transfer runs inside this task, and its result becomes this task's result.
        value = task.ExecuteTask(this.FileManager.GetFile(
            this.Record.ThumbnailPath, storage, null, null));
      }
      return value;
    }

    public IAsyncTask SetThumbnail(IFileProvider source, SyncCompletedHandler completed, object userState)
    {
      if (string.IsNullOrEmpty(this.Record.ThumbnailPath))
      {
        // The path is created once, as Thumbnails/xy/<32 hex digits>.jpg, where xy is the first
        // two characters of the GUID. This spreads files over subfolders, and later calls reuse
        // the same path.
        string fileName = Guid.NewGuid().ToString("N") + ".jpg";
        string subPath = fileName.Substring(0, 2);
        this.Record.ThumbnailPath = UnixPath.Combine(thumbnailsPath, subPath, fileName);
      }
      return this.FileManager.PutFile(this.Record.ThumbnailPath, source, completed, userState);
    }

    #endregion
  }
}
