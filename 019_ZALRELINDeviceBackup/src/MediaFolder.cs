/*
 * Adds a read-only path to folders. The path constructor takes the title from
 * UnixPath.GetFileNameWithoutExtension and stores the path with every leading slash trimmed, so
 * "/sdcard/Movies" is kept as "sdcard/Movies".
 */
using System.IO;
using System;
using ZALRELIN.Device;
using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup {
  internal abstract class MediaFolder<T> : BaseFolder<T> where T : MediaFolderRecord, new() {
    public MediaFolder(T record) : base(record) {
    }

    public MediaFolder(string fullName, MediaFolderCategory category) : base(UnixPath.GetFileNameWithoutExtension(fullName), category) {
      Record.Path = fullName.TrimStart('/');
    }

    public string Path {
      get { return Record.Path; }
    }
  }
}
