using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using ZALRELIN.Device.Backup;
using ZALRELIN.Device.Backup.Archive;
using ZALRELIN.Device.IOS;

namespace ZALRELIN.Device.DataEraser
{
    /// <summary>
    /// Frees space on an iPhone: its junk files, its apps, its large files and its photos, all
    /// kept in the phone's one store of files. ChangeHandle tells of each item found or cleaned.
    /// </summary>
    public class SpaceCleanDevice : ISpaceCleanManager
    {
        private const int RestartDelay = 1000;
        private readonly IOSDevice device;
        private readonly JunkFiles junk;
        private readonly AppCleaner apps;
        private readonly LargeFiles largeFiles;
        private readonly PhotoCleaner photos;

        public SpaceCleanDevice(IOSDevice device)
        {
            this.device = device;
            junk = new JunkFiles(this);
            apps = new AppCleaner(this);
            largeFiles = new LargeFiles(this);
            photos = new PhotoCleaner(this);
        }

        public IJunkFilesManager JunkFilesManager { get { return junk; } }
        public IAppCleanManager AppManager { get { return apps; } }
        public ILargeFileManager LargeFileManager { get { return largeFiles; } }
        public IPhotoCleanManager PhotoManager { get { return photos; } }

        public event CleanItemChangedHandler ChangeHandle;

        internal IOSDevice Device
        {
            get { return device; }
        }

        /// <summary>
        /// Scans the kinds asked for one after another: junk files (TempFile or any iOS junk kind),
        /// apps (App without the rest of TempFile), large files, photos.
        /// </summary>
        public IAsyncTask ScanSpace(CleanKind kind, SyncCompletedHandler completed, object userState)
        {
            var parts = new List<ISpaceCleanSync>();
            if ((kind & CleanKind.TempFile) == CleanKind.TempFile || (kind & JunkFiles.Kinds) != 0) parts.Add(junk);
            if ((kind & CleanKind.TempFile) == CleanKind.App) parts.Add(apps);
            if ((kind & CleanKind.LargeFile) != 0) parts.Add(largeFiles);
            if ((kind & CleanKind.Photo) != 0) parts.Add(photos);
            return Run("ScanSpace", t =>
            {
                for (int i = 0; i < parts.Count; i++)
                {
                    if (!t.ExecuteTask(parts[i].Load(kind, null, null)))
                    {
                        return false;
                    }
                    t.OnProgress((i + 1) * 100 / parts.Count);
                }
                return true;
            }, completed, userState);
        }

        internal void OnChanged(CleanContentChangedEventArgs e)
        {
            CleanItemChangedHandler handler = ChangeHandle;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        internal static IAsyncTask Run(string name, AsyncTaskFunc work, SyncCompletedHandler completed, object userState)
        {
            AsyncTask task = AsyncTask.NewTask(name, work, completed, userState);
            task.Start();
            return task;
        }

        /// <summary>
        /// The phone's files (not its data lists), with their sizes and times.
        /// </summary>
        internal IArchiveFileInfo[] Files()
        {
            ArchiveInfo archive = device.Store.Archive;
            lock (archive.SyncRoot)
            {
                return archive.GetFiles(SearchOption.AllDirectories)
                    .Where(f => !f.FullName.EndsWith(".list", StringComparison.OrdinalIgnoreCase)).ToArray();
            }
        }

        internal void DeleteFile(string path)
        {
            ((IMobileDevice)device.Store).FileManager.Delete(path.TrimStart('/'));
        }

        internal void Flush()
        {
            device.Store.Archive.Flush();
        }

        /// <summary>
        /// The phone restarts a moment after a delete (its task has completed by then), as after
        /// the other erases.
        /// </summary>
        internal void RestartSoon()
        {
            ThreadPool.QueueUserWorkItem(state =>
            {
                Thread.Sleep(RestartDelay);
                device.Reboot();
            });
        }

        /// <summary>
        /// Removes the photos whose files these are from the phone's photo list.
        /// </summary>
        internal void ForgetPhotos(ICollection<string> paths)
        {
            IPhotoManager manager = device.PhotoManager;
            bool changed = false;
            foreach (IPhotoFolder folder in manager.Folders)
            {
                foreach (IPhoto photo in CollectionHelper.ToArray<IPhoto>(folder.Items))
                {
                    if (paths.Contains(photo.Path.TrimStart('/')))
                    {
                        photo.Delete();
                        changed = true;
                    }
                }
            }
            if (changed)
            {
                manager.Save(null, null).WaitDone();
            }
        }
    }

    /// <summary>
    /// A file found by a space scan.
    /// </summary>
    public class CleanFile : ICleanFile
    {
        public CleanFile(string fullName, long size, CleanKind type, DateTime time)
        {
            FullName = fullName;
            FileSize = size;
            Type = type;
            Time = time;
        }

        public string Name { get { return UnixPath.GetFileName(FullName); } }
        public string FullName { get; private set; }
        public string Extension { get { return UnixPath.GetExtensionWithoutDot(FullName); } }
        public long FileSize { get; private set; }
        public CleanKind Type { get; private set; }
        public DateTime Time { get; private set; }
    }

    /// <summary>
    /// The phone's junk: caches (photo and video previews, iTunes media and photo sync caches),
    /// temp files, logs, and downloads not used since the program last saw the phone (useless
    /// files). Each kind lives in its own folder of the phone.
    /// </summary>
    internal class JunkFiles : IJunkFilesManager
    {
        internal const CleanKind Kinds = CleanKind.IOSTempFile | CleanKind.IOSLogsFile | CleanKind.IOSCache | CleanKind.UseLess;

        private static readonly KeyValuePair<string, CleanKind>[] Folders =
        {
            new KeyValuePair<string, CleanKind>("PhotoData/Caches/", CleanKind.IOSPhotoVideo),
            new KeyValuePair<string, CleanKind>("iTunes_Control/Cache/", CleanKind.IOSMediaCache),
            new KeyValuePair<string, CleanKind>("Photos/Sync/", CleanKind.IOSPhotoSyncCache),
            new KeyValuePair<string, CleanKind>("tmp/", CleanKind.IOSTempFile),
            new KeyValuePair<string, CleanKind>("Logs/", CleanKind.IOSLogsFile),
            new KeyValuePair<string, CleanKind>("Downloads/", CleanKind.UseLess),
        };

        private readonly SpaceCleanDevice owner;
        private readonly List<CleanFile> files = new List<CleanFile>();
        private readonly JunkSet cache;
        private readonly JunkSet temp;
        private readonly JunkSet logs;
        private readonly JunkSet useless;
        private DateTime lastUsedTime = DateTime.MinValue;

        public JunkFiles(SpaceCleanDevice owner)
        {
            this.owner = owner;
            cache = new JunkSet(this, CleanKind.IOSCache);
            temp = new JunkSet(this, CleanKind.IOSTempFile);
            logs = new JunkSet(this, CleanKind.IOSLogsFile);
            useless = new JunkSet(this, CleanKind.UseLess);
        }

        public IJunkCacheManager CacheManager { get { return cache; } }
        public IJunkFileSet TempFileManager { get { return temp; } }
        public IJunkFileSet LogManager { get { return logs; } }
        public IUselessFilesManager UselessFilesManager { get { return useless; } }

        public long TotalSize
        {
            get { return Size(Kinds); }
        }

        /// <summary>
        /// TempFile stands for every kind of junk.
        /// </summary>
        private static CleanKind Asked(CleanKind kind)
        {
            return (kind & CleanKind.TempFile) == CleanKind.TempFile ? Kinds : kind & Kinds;
        }

        /// <summary>
        /// The size of the junk of these kinds; a download counts as useless once it was last
        /// changed before the last time the program saw the phone (all, when it never did).
        /// </summary>
        internal long Size(CleanKind kinds)
        {
            lock (files)
            {
                return Matching(kinds).Sum(f => f.FileSize);
            }
        }

        private IEnumerable<CleanFile> Matching(CleanKind kinds)
        {
            return files.Where(f => (f.Type & kinds) != 0
                && (f.Type != CleanKind.UseLess || lastUsedTime == DateTime.MinValue || f.Time < lastUsedTime));
        }

        internal void SetLastUserTime(DateTime time)
        {
            lastUsedTime = time;
        }

        public IAsyncTask Load(CleanKind kind, SyncCompletedHandler completed, object userState)
        {
            CleanKind asked = Asked(kind);
            return SpaceCleanDevice.Run("LoadJunkFiles", t =>
            {
                lock (files)
                {
                    files.RemoveAll(f => (f.Type & asked) != 0);
                }
                foreach (IArchiveFileInfo file in owner.Files())
                {
                    foreach (KeyValuePair<string, CleanKind> folder in Folders)
                    {
                        if ((folder.Value & asked) != 0 && file.FullName.StartsWith(folder.Key, StringComparison.OrdinalIgnoreCase))
                        {
                            CleanFile junk = new CleanFile(file.FullName, file.Length, folder.Value, file.CreationTime);
                            lock (files)
                            {
                                files.Add(junk);
                            }
                            if (junk.Type != CleanKind.UseLess)
                            {
                                owner.OnChanged(new CleanContentChangedEventArgs(junk, junk.Type));
                            }
                        }
                    }
                }
                if ((asked & CleanKind.UseLess) != 0)
                {
                    owner.OnChanged(new CleanContentChangedEventArgs((ICleanFile)null, CleanKind.UseLess));
                }
                return t.CanContinue;
            }, completed, userState);
        }

        /// <summary>
        /// Deletes the junk of the kinds asked for from the phone.
        /// </summary>
        public IAsyncTask Clean(CleanKind kind, SyncCompletedHandler completed, object userState)
        {
            CleanKind asked = Asked(kind);
            return SpaceCleanDevice.Run("CleanJunkFiles", t =>
            {
                CleanFile[] doomed;
                lock (files)
                {
                    doomed = Matching(asked).ToArray();
                }
                for (int i = 0; i < doomed.Length && t.CanContinue; i++)
                {
                    owner.DeleteFile(doomed[i].FullName);
                    lock (files)
                    {
                        files.Remove(doomed[i]);
                    }
                    owner.OnChanged(new CleanContentChangedEventArgs(doomed[i], doomed[i].Type));
                    t.OnProgress((i + 1) * 100 / doomed.Length);
                }
                owner.Flush();
                if ((asked & CleanKind.UseLess) != 0)
                {
                    owner.OnChanged(new CleanContentChangedEventArgs((ICleanFile)null, CleanKind.UseLess));
                }
                return t.CanContinue;
            }, completed, userState);
        }

        /// <summary>
        /// The junk of some kinds, as the pages read it.
        /// </summary>
        private class JunkSet : IJunkCacheManager, IUselessFilesManager
        {
            private readonly JunkFiles owner;
            private readonly CleanKind kinds;

            public JunkSet(JunkFiles owner, CleanKind kinds)
            {
                this.owner = owner;
                this.kinds = kinds;
            }

            public long TotalSize { get { return owner.Size(kinds); } }
            public long iTunesPhotoSize { get { return owner.Size(CleanKind.IOSPhotoSyncCache); } }
            public long iTunesMediaSize { get { return owner.Size(CleanKind.IOSMediaCache); } }
            public long PhotoVideoSize { get { return owner.Size(CleanKind.IOSPhotoVideo); } }

            public void SetLastUserTime(DateTime lastUsedTime)
            {
                owner.SetLastUserTime(lastUsedTime);
            }
        }
    }

    /// <summary>
    /// The phone's apps. Uninstalling is the app's Delete then Save: when a deleted app leaves the
    /// list, its package file goes and the list is saved.
    /// </summary>
    internal class AppCleaner : IAppCleanManager
    {
        private readonly SpaceCleanDevice owner;
        private bool watching;

        public AppCleaner(SpaceCleanDevice owner)
        {
            this.owner = owner;
        }

        private IAppItemList List
        {
            get { return owner.Device.AppManager.Applications; }
        }

        public IEnumerable<IDeviceAppItem> Applications
        {
            get { return (IEnumerable<IDeviceAppItem>)List; }
        }

        public IAsyncTask Load(CleanKind kind, SyncCompletedHandler completed, object userState)
        {
            IAppItemList list = List;
            if (!watching)
            {
                watching = true;
                list.ItemCommited += OnAppCommited;
            }
            return SpaceCleanDevice.Run("LoadApps", t =>
            {
                if (!t.ExecuteTask(((IMobileReadSync)list).Load(null, null)))
                {
                    return false;
                }
                foreach (IDeviceAppItem app in Applications)
                {
                    owner.OnChanged(new CleanContentChangedEventArgs(app, CleanKind.App));
                }
                return true;
            }, completed, userState);
        }

        private void OnAppCommited(object sender, IDataItemCommitEvent e)
        {
            IDeviceAppItem app = e.Item as IDeviceAppItem;
            if (app != null && e.ItemState == DataItemState.Deleted)
            {
                if (!string.IsNullOrEmpty(app.Path))
                {
                    owner.DeleteFile(app.Path);
                }
                ((IMobileWriteSync)List).Save(null, null).WaitDone();
            }
        }
    }

    /// <summary>
    /// Every file of the phone, for the pages to pick the large ones; deleting a photo's file also
    /// takes the photo off the phone's photo list.
    /// </summary>
    internal class LargeFiles : ILargeFileManager
    {
        private readonly SpaceCleanDevice owner;

        public LargeFiles(SpaceCleanDevice owner)
        {
            this.owner = owner;
        }

        public IAsyncTask Load(CleanKind kind, SyncCompletedHandler completed, object userState)
        {
            return SpaceCleanDevice.Run("LoadLargeFiles", t =>
            {
                IArchiveFileInfo[] files = owner.Files();
                for (int i = 0; i < files.Length && t.CanContinue; i++)
                {
                    owner.OnChanged(new CleanContentChangedEventArgs(new CleanFile(files[i].FullName, files[i].Length, CleanKind.LargeFile, files[i].CreationTime), CleanKind.LargeFile));
                    t.OnProgress((i + 1) * 100 / files.Length);
                }
                return t.CanContinue;
            }, completed, userState);
        }

        public IAsyncTask CleanLargeFiles(ICleanFileList files, SyncCompletedHandler completed, object userState)
        {
            ICleanFile[] doomed = files.Cast<ICleanFile>().ToArray();
            return SpaceCleanDevice.Run("CleanLargeFiles", t =>
            {
                var deleted = new HashSet<string>();
                for (int i = 0; i < doomed.Length && t.CanContinue; i++)
                {
                    owner.DeleteFile(doomed[i].FullName);
                    deleted.Add(doomed[i].FullName.TrimStart('/'));
                    owner.OnChanged(new CleanContentChangedEventArgs(doomed[i], CleanKind.LargeFile));
                    t.OnProgress((i + 1) * 100 / doomed.Length);
                }
                owner.Flush();
                owner.ForgetPhotos(deleted);
                return t.CanContinue;
            }, completed, userState);
        }
    }

    /// <summary>
    /// The phone's photos: compressed in place (a smaller JPEG), or exported to a folder and, when
    /// asked, deleted from the phone.
    /// </summary>
    internal class PhotoCleaner : IPhotoCleanManager
    {
        private const long JpegQuality = 60L;
        private readonly SpaceCleanDevice owner;
        private readonly PhotoCollection photos = new PhotoCollection();

        public PhotoCleaner(SpaceCleanDevice owner)
        {
            this.owner = owner;
        }

        public IPhotoList Photos
        {
            get { return photos; }
        }

        /// <summary>
        /// Reads the phone's photos; each JPEG (the kind compressing makes smaller) is told as found.
        /// </summary>
        public IAsyncTask Load(CleanKind kind, SyncCompletedHandler completed, object userState)
        {
            return SpaceCleanDevice.Run("LoadPhotos", t =>
            {
                IPhotoManager manager = owner.Device.PhotoManager;
                if (!t.ExecuteTask(manager.Load(null, null)))
                {
                    return false;
                }
                photos.Clear();
                foreach (IPhotoFolder folder in manager.Folders)
                {
                    foreach (IPhoto photo in folder.Items)
                    {
                        photos.Add(photo);
                        if (IsJpeg(photo))
                        {
                            owner.OnChanged(new CleanContentChangedEventArgs(photo, CleanKind.Photo));
                        }
                    }
                }
                return true;
            }, completed, userState);
        }

        private static bool IsJpeg(IPhoto photo)
        {
            string extension = UnixPath.GetExtensionWithoutDot(photo.FileName).ToLowerInvariant();
            return extension == "jpg" || extension == "jpeg";
        }

        /// <summary>
        /// Stores each photo again as a smaller JPEG, keeping the original in backupPath when one
        /// is given; a photo that would not get smaller stays as it is.
        /// </summary>
        public IAsyncTask Compress(IPhotoList list, string backupPath, SyncCompletedHandler completed, object userState)
        {
            IPhoto[] chosen = list.Cast<IPhoto>().ToArray();
            return SpaceCleanDevice.Run("CompressPhotos", t =>
            {
                ImageCodecInfo jpeg = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
                string temp = Path.GetTempFileName();
                try
                {
                    for (int i = 0; i < chosen.Length && t.CanContinue; i++)
                    {
                        byte[] original = Read(chosen[i]);
                        if (original == null)
                        {
                            return false;
                        }
                        if (!string.IsNullOrEmpty(backupPath))
                        {
                            File.WriteAllBytes(Path.Combine(backupPath, chosen[i].FileName), original);
                        }
                        using (Image image = Image.FromStream(new MemoryStream(original)))
                        using (EncoderParameters parameters = new EncoderParameters(1))
                        {
                            parameters.Param[0] = new EncoderParameter(Encoder.Quality, JpegQuality);
                            image.Save(temp, jpeg, parameters);
                        }
                        if (new FileInfo(temp).Length < original.Length && !t.ExecuteTask(chosen[i].Put(new FileProvider(temp), null, null)))
                        {
                            return false;
                        }
                        owner.OnChanged(new CleanContentChangedEventArgs(chosen[i], CleanKind.Photo));
                        t.OnProgress((i + 1) * 100 / chosen.Length);
                    }
                }
                finally
                {
                    File.Delete(temp);
                }
                return t.ExecuteTask(owner.Device.PhotoManager.Save(null, null));
            }, completed, userState);
        }

        /// <summary>
        /// Copies each photo into exportPath (made when missing), then deletes it from the phone
        /// when asked (the phone then restarts); fails when the folder cannot be written.
        /// </summary>
        public IAsyncTask Export(IPhotoList list, string exportPath, bool delete, SyncCompletedHandler completed, object userState)
        {
            IPhoto[] chosen = list.Cast<IPhoto>().ToArray();
            return SpaceCleanDevice.Run("ExportPhotos", t =>
            {
                Directory.CreateDirectory(exportPath);
                var deleted = new HashSet<string>();
                for (int i = 0; i < chosen.Length && t.CanContinue; i++)
                {
                    byte[] data = Read(chosen[i]);
                    if (data == null)
                    {
                        return false;
                    }
                    File.WriteAllBytes(Path.Combine(exportPath, chosen[i].FileName), data);
                    if (delete)
                    {
                        owner.DeleteFile(chosen[i].Path);
                        deleted.Add(chosen[i].Path.TrimStart('/'));
                        photos.Remove(chosen[i]);
                    }
                    owner.OnChanged(new CleanContentChangedEventArgs(chosen[i], CleanKind.Photo));
                    t.OnProgress((i + 1) * 100 / chosen.Length);
                }
                if (delete)
                {
                    owner.Flush();
                    owner.ForgetPhotos(deleted);
                    if (t.CanContinue)
                    {
                        owner.RestartSoon();
                    }
                }
                return t.CanContinue;
            }, completed, userState);
        }

        private static byte[] Read(IPhoto photo)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                return photo.Read(stream, null, null).WaitDone() ? stream.ToArray() : null;
            }
        }
    }

    /// <summary>
    /// The phone's photos as one list (they stay in their folders).
    /// </summary>
    internal class PhotoCollection : IPhotoList
    {
        private readonly List<IPhoto> items = new List<IPhoto>();

        public int Count { get { lock (items) return items.Count; } }
        public IPhoto this[int index] { get { lock (items) return items[index]; } }
        public object SyncRoot { get { return items; } }
        public bool IsSynchronized { get { return false; } }
        public bool Modified { get { return false; } }

        internal void Add(IPhoto photo)
        {
            lock (items) items.Add(photo);
        }

        /// <summary>
        /// New photos are taken on the phone, not added to this list.
        /// </summary>
        public IPhoto Add(string destFileName)
        {
            throw new NotSupportedException();
        }

        public IPhoto Add(string destFileName, MediaType mediaType, DateTime createTime, DateTime modifiedTime)
        {
            throw new NotSupportedException();
        }

        public IPhoto Find(object id)
        {
            lock (items) return items.FirstOrDefault(p => Equals(p.Id, id));
        }

        public void Clear()
        {
            lock (items) items.Clear();
        }

        public bool Remove(IPhoto value)
        {
            lock (items) return items.Remove(value);
        }

        public void RemoveAt(int index)
        {
            lock (items) items.RemoveAt(index);
        }

        public void RejectChanges()
        {
        }

        public void CopyTo(Array array, int index)
        {
            lock (items) ((ICollection)items).CopyTo(array, index);
        }

        public IEnumerator GetEnumerator()
        {
            lock (items) return items.ToArray().GetEnumerator();
        }

        public event DataItemCommitEventHandler ItemCommited { add { } remove { } }
    }
}
