/*
 * Presents the contents of a backup archive through the device file-manager interfaces, so code
 * written for a device's file system can read from and write to a backup. Paths use '/' separators
 * and are resolved against the device's ArchiveInfo. Property-list files are stored as binary
 * NSDictionary data and converted to and from objects with PListSerializer. PutFile and GetFile
 * copy whole streams as tasks started on the instance's SingleAsyncTaskScheduler and report
 * whole-percent progress. Property-list loads and saves, copies, Open, Delete and CreateDirectory
 * work under the archive's SyncRoot lock; FileSize, Exists, GetFileInfo and the listing methods do
 * not. Renaming, moving, hashing, IsDirectory, thumbnails and search throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using ZALRELIN.Device.Connection;
using System.Drawing;
using System.Security.Authentication;
using ZALRELIN.Devices;
using ZALRELIN.Device.Backup.Archive;
using ZALRELIN.Device.Common;
using System.IO;
using ZALRELIN.Device.Backup.Archive.ArchiveCatalogStruct;
using ZALRELIN.Device.Services;
using ZALRELIN.Serialization;
using System.Linq;
using ZALRELIN.Device.Wrap;
using ZALRELIN.Configuration;
using ZALRELIN.Common;

namespace ZALRELIN.Device.Backup
{
    class FileManager : IFileManager, IMobileResManager
    {
        /// <summary>
        /// Copy buffer sizes: 256 KB when writing into the archive and 128 KB when reading out of
        /// it.
        /// </summary>
        const int defaultWriteBufferSize = 256 * 1024;
        const int defaultReadBufferSize = 128 * 1024;
        /// <summary>
        /// Path helper returned by the Path property; entry paths are combined Unix-style with '/'.
        /// </summary>
        class DevicePath : IDevicePath
        {
            public string Combine(string path1, string path2)
            {
                return UnixPath.Combine(path1, path2);
            }

            public char DirectorySeparatorChar
            {
                get { return '/'; }
            }
        }

        /// <summary>
        /// 设备文件管理器，读取备份文件表
        /// </summary>
        internal class DeviceFileInfo : IDeviceFileInfo
        {
            /// <summary>
            /// Read-only adapter over one archive file entry: attributes are always NORMAL,
            /// ShortCutPath is empty and HasChildFolder is always false.
            /// </summary>
            IArchiveFileInfo archInfo;
            public DeviceFileInfo(IArchiveFileInfo archInfo)
            {
                this.archInfo = archInfo;
            }

            public String Path
            {
                get { return archInfo.FullName; }
            }

            public FileAttribute FileAttributes
            {
                get { return FileAttribute.NORMAL; }
            }

            public bool IsFolder
            {
                get { return archInfo.FileType == FileSystemType.Folder; }
            }

            public DateTime LastWriteTime
            {
                get { return archInfo.LastWriteTime; }
            }
            public String ShortCutPath
            {
                get
                {
                    return String.Empty;
                }
            }

            public bool HasChildFolder
            {
                get { return false; }
            }


            public string Name
            {
                get { return archInfo.Name; }
            }

            public long Length
            {
                get { return archInfo.Length; }
            }


            public DateTime CreationTime
            {
                get { return archInfo.CreationTime; }
            }


            public FileSystemType FileType
            {
                get { return archInfo.FileType; }
            }
        }

        /// <summary>
        /// 设备文件管理器，读取备份文件表的目录表
        /// </summary>
        internal class DeviceDirInfo : IDeviceFileInfo
        {
            /// <summary>
            /// Directory counterpart of DeviceFileInfo: ShortCutPath returns the full name and
            /// Length is always 0, instead of the entry's length and an empty shortcut.
            /// </summary>
            IArchiveDirectoryInfo archInfo;
            public DeviceDirInfo(IArchiveDirectoryInfo archInfo)
            {
                this.archInfo = archInfo;
            }

            public String Path
            {
                get { return archInfo.FullName; }
            }

            public FileAttribute FileAttributes
            {
                get { return FileAttribute.NORMAL; }
            }

            public bool IsFolder
            {
                get { return archInfo.FileType == FileSystemType.Folder; }
            }

            public DateTime LastWriteTime
            {
                get { return archInfo.LastWriteTime; }
            }

            public string ShortCutPath
            {
                get { return archInfo.FullName; }
            }

            public bool HasChildFolder
            {
                get { return false; }
            }

            public string Name
            {
                get { return archInfo.Name; }
            }


            public DateTime CreationTime
            {
                get { return archInfo.CreationTime; }
            }

            public long Length
            {
                get { return 0; }
            }

            public FileSystemType FileType
            {
                get { return archInfo.FileType; }
            }
        }





        /// <summary>
        /// PutFile and GetFile start their tasks here; Dispose clears it.
        /// </summary>
        private readonly IAsyncTaskScheduler scheduler = new SingleAsyncTaskScheduler();
        private BackupDevice device;
        public FileManager(BackupDevice device)
        {
            this.device = device;
        }

        public void Dispose()
        {
            scheduler.Clear();
        }

        /// <summary>
        /// Read from the device on each access rather than stored, so every operation uses the
        /// archive the device holds at that moment.
        /// </summary>
        private ArchiveInfo ArchiveInfo
        {
            get
            {
                return device.Archive;
            }
        }

        private IAsyncTaskScheduler Scheduler
        {
            get { return this.scheduler; }
        }


        /// <summary>
        /// 以文档方式读取 当文件不存在时将返回默认值
        /// </summary>
        /// <returns>返回文档</returns>
        public T LoadPList<T>(string fileName)
        {
            // A missing entry gives null and so default(T); for a value type such as int that is
            // 0, which looks the same as a stored 0.
            object obj = LoadPList(fileName, typeof(T));
            if (obj != null)
            {
                return (T)obj;
            }
            return default(T);
        }

        public bool LoadPList<T>(string fileName, out T content)
        {
            // Same lookup as the overload above, but the bool separates a decoded file from one
            // that was not found.
            object obj =  LoadPList(fileName, typeof(T));
            if (obj != null)
            {
                content = (T)obj;
                return true;
            }
            else
            {
                content = default(T);
                return false;
            }
        }

        public object LoadPList(string fileName, Type typeInfo)
        {
            NSDictionary dict = null;
            // Only the archive read is locked; converting the dictionary into an object happens
            // after the lock is released.
            lock (ArchiveInfo.SyncRoot)
            {
                var archFile = ArchiveInfo.GetFileInfo(fileName);

                if (archFile.Exists)
                {
                    using (var stm = archFile.OpenRead())
                    {
                        // Entries are read as binary property lists.
                        dict = NSDictionary.FromStream(stm, NSPropertyListFormat.Binary);
                    }
                }
            }

            if (dict != null)
            {
                var ser = new PListSerializer();
                return ser.Deserialize(dict, typeInfo);
            }

            return null;
        }

        public void LoadPList(string fileName, Type typeInfo, object content)
        {
            NSDictionary dict = null;
            lock (ArchiveInfo.SyncRoot)
            {
                var archFile = ArchiveInfo.GetFileInfo(fileName);

                if (archFile.Exists)
                {
                    using (var stm = archFile.OpenRead())
                    {
                        dict = NSDictionary.FromStream(stm, NSPropertyListFormat.Binary);
                    }
                }
            }

            if (dict != null)
            {
                var ser = new PListSerializer();
                // Fills the caller's existing object instead of creating one; when the entry is
                // missing, content is left exactly as it was.
                ser.Deserialize(dict, content, typeInfo);
            }
        }

        /// <summary>
        /// 以文档方式写入
        /// </summary>
        /// <param name="fileName">路径名称</param>
        /// <param name="content">文档内容</param>
        /// <returns>true:成功   false:失败</returns>
        public bool SavePList(string fileName, object content)
        {
            // Serializes using the runtime type of content, so a null content throws a
            // NullReferenceException before anything is written.
            return SavePList(fileName, content.GetType(), content);
        }

        public bool SavePList(string fileName, Type contentType, object content)
        {
            var ser = new PListSerializer();
            var dic = new NSDictionary();
            // Serialization runs before the lock is taken, so a serializer exception leaves the
            // archive entry untouched.
            ser.Serialize(dic, contentType, content);
            lock (ArchiveInfo.SyncRoot)
            {
                var archFile = ArchiveInfo.GetFileInfo(fileName);
                using (var stm = archFile.Create())
                {
                    dic.Save(stm, NSPropertyListFormat.Binary);
                }
            }
            // True is returned whenever no exception escapes; failures reach the caller as
            // exceptions, not as false.
            return true;
        }



        public IAsyncTask PutFile(string deviceFile, IFileProvider source, SyncCompletedHandler completed, object userState)
        {
            // WriteStream runs as a task named PutFile, with the device path and source as its two
            // arguments; the task is started before it is returned.
            var op = AsyncTask.NewTask<string, IFileProvider>("PutFile",
                    WriteStream, deviceFile, source, completed, userState);
            Scheduler.Start(op);
            return op;
        }

        private bool WriteStream(AsyncTask task, string deviceFile, IFileProvider source)
        {
            bool result = false;
            // The whole copy holds the archive lock, so other locked archive operations wait until
            // this file is written.
            lock (ArchiveInfo.SyncRoot)
            {
                using (var stmSrc = source.OpenRead(FileOptions.SequentialScan))
                {
                    // If the source opens to null, the result stays false and no entry is created.
                    if (stmSrc != null)
                    {
                        // The entry time is the later of the source's creation and last-write
                        // times, skipping MinValue; with neither it is now. Example: created
                        // 10:00, written 11:30 gives 11:30; created 10:00, last write MinValue
                        // gives 10:00.
                        DateTime time = DateTime.Now;
                        var info = source as IFileInfo;
                        if (info != null)
                        {
                            var dt = info.CreationTime;
                            if (dt != DateTime.MinValue)
                            {
                                time = dt;
                            }
                            dt = info.LastWriteTime;
                            if (dt != DateTime.MinValue && dt > time)
                            {
                                time = dt;
                            }
                        }
                        using (var stmDest = ArchiveInfo.Create(deviceFile, time))
                        {
                            result = CopyStream(task, stmSrc, stmDest, defaultWriteBufferSize);
                        }
                    }
                }
            }
            return result;
        }

        private bool CopyStream(AsyncTask task, Stream sourceStream, Stream destStream, int bufferSize)
        {
            // The total length is read once before copying and is the base for the progress
            // percentage.
            long length = sourceStream.Length;
            byte[] buffer = new byte[bufferSize];

            int readed = 0;
            long done = 0;

            int lastPercent = 0;
            // Cancellation is checked before each read, so a cancelled task stops after the block
            // in progress, and the data written so far is still flushed.
            while (task.IsCancelled == false && (readed = sourceStream.Read(buffer, 0, buffer.Length)) > 0)
            {
                destStream.Write(buffer, 0, readed);
                done += readed;

                // Progress is raised only when the whole percentage rises. Example: 1,000,000
                // bytes in 262,144-byte blocks reports 26, 52, 78, then 100.
                int percent = (int)((done * 100) / length);
                if (percent > lastPercent)
                {
                    lastPercent = percent;
                    task.OnProgress(lastPercent);
                }
            }

            destStream.Flush();
            return true;
        }

        public IAsyncTask GetFile(string deviceFile, IFileConsumer storage, SyncCompletedHandler completed, object userState)
        {
            var op = AsyncTask.NewTask<string, IFileConsumer>("GetFile", ReadStream,
                deviceFile, storage, completed, userState);
            Scheduler.Start(op);
            return op;
        }

        private bool ReadStream(AsyncTask task, string deviceFile, IFileConsumer storage)
        {
            bool result = false;
            lock (ArchiveInfo.SyncRoot)
            {
                // Reading out also holds the archive lock for the whole copy and the timestamp
                // update.
                using (var stmSrc = ArchiveInfo.OpenRead(deviceFile))
                {
                    using (var stmDest = storage.Create(FileOptions.SequentialScan))
                    {
                        result = CopyStream(task, stmSrc, stmDest, defaultReadBufferSize);
                    }
                }

                // After a successful copy, the entry's single DateTime becomes both the creation
                // and last-write time of the target, if the target is an IFileSystemInfo and the
                // time is set.
                if (result)
                {
                    try
                    {
                        var entry = ArchiveInfo.GetEntry(deviceFile);
                        var fileInfo = storage as IFileSystemInfo;
                        if (entry != null && fileInfo != null)
                        {
                            if (entry.DateTime != DateTime.MinValue)
                            {
                                fileInfo.CreationTime = entry.DateTime;
                                fileInfo.LastWriteTime = entry.DateTime;
                            }
                        }
                    }
                    catch (Exception exc_ReadTime)
                    {
                        Loger.Write("Read file time error ", exc_ReadTime);
                    }
                }
            }

            return result;
        }

        public IAsyncTask GetFile(string deviceFile, string destPath, SyncCompletedHandler completed, Object userState)
        {
            // Convenience overload that writes to a local path through a FileConsumer.
            return GetFile(deviceFile, new FileConsumer(destPath), completed, userState);
        }

        public Stream Open(String deviceFile, FileStreamAccess mode, FileOptions options)
        {
            lock (ArchiveInfo.SyncRoot)
            {
                IArchiveFileInfo fi = ArchiveInfo.GetFileInfo(deviceFile);
                // Write access creates the entry and returns its stream as is; any other access
                // opens it for reading, wrapped by Buffered with the given options.
                if (mode == FileStreamAccess.Write)
                {
                    return fi.Create();
                }
                var stm = fi.OpenRead();
                return stm.Buffered(options);
            }
        }

        public Boolean Delete(String path)
        {
            lock (ArchiveInfo.SyncRoot)
            {
                var info = ArchiveInfo.GetFileInfo(path);
                // Returns whether the entry existed before Delete was called, so deleting a
                // missing path reports false.
                bool oldExists = info.Exists;
                info.Delete();
                return oldExists;
            }
        }

        /// <summary>
        /// 重命名文件
        /// </summary>
        public Boolean Rename(String ExistingFileName, String newFileName)
        {
            throw new NotSupportedException();
        }

        public IAsyncTask MoveFile(String srcFileName, String destFileName, Boolean copy, SyncCompletedHandler completed, Object userState)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 读取文件大小
        /// </summary>
        /// <param name="path">文件名</param>
        /// <returns>文件大小</returns>
        public Int64 FileSize(String path)
        {
            var info = ArchiveInfo.GetFileInfo(path);
            return info.Length;
        }

        /// <summary>
        /// 创建目录
        /// </summary>
        /// <param name="path">目录名</param>
        /// <returns>true:成功   false:失败</returns>
        public Boolean CreateDirectory(String path)
        {
            // An existing directory counts as success; any exception is traced and turned into
            // false.
            try
            {
                lock (ArchiveInfo.SyncRoot)
                {
                    var info = ArchiveInfo.GetDirectoryInfo(path);
                    if (info.Exists == false)
                    {
                        info.Create();
                    }
                    return true;
                }
                
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Create Directory Error: " + ex.Message);
            }
            return false;
        }

        public Boolean DeleteDirectory(String path, Boolean recursive)
        {
            return true;
        }

        public Boolean Exists(String path)
        {
            var info = ArchiveInfo.GetFileInfo(path);
            return info.Exists;
        }

        public IDeviceFileInfo GetFileInfo(String path)
        {
            // Wraps whatever GetFileInfo returns, without checking that the entry exists.
            return new DeviceFileInfo(ArchiveInfo.GetFileInfo(path));
        }

        public String GetFileHash(String path, HashAlgorithmType algoithmType)
        {
            throw new NotSupportedException();
        }

        public IDeviceFileInfo[] GetFiles(String path)
        {
            // Lists only the immediate file entries of path, not nested ones.
            var lst = new List<DeviceFileInfo>();
            foreach (var afi in ArchiveInfo.GetFiles(path, SearchOption.TopDirectoryOnly))
            {
                lst.Add(new DeviceFileInfo(afi));
            }
            return lst.ToArray();
        }

        public IDeviceFileInfo[] GetDirectories(String path)
        {
            var lst = new List<DeviceDirInfo>();
            foreach (var dir in  ArchiveInfo.GetDirectories(path, SearchOption.TopDirectoryOnly))
            {
                lst.Add(new DeviceDirInfo(dir));
            }
            return lst.ToArray();
        }

        public IDeviceFileInfo[] GetFileAndDirectories(String path)
        {
            var lst = new List<IDeviceFileInfo>();
            // Directories come before files in the returned array.
            foreach (var dir in ArchiveInfo.GetDirectories(path, SearchOption.TopDirectoryOnly))
            {
                lst.Add(new DeviceDirInfo(dir));
            }
            foreach (var afi in ArchiveInfo.GetFiles(path, SearchOption.TopDirectoryOnly))
            {
                lst.Add(new DeviceFileInfo(afi));
            }
            return lst.ToArray();
        }

        public bool IsDirectory(string path)
        {
            throw new NotSupportedException();
        }

        public IAsyncTask GetThumbnail(IFileConsumer Storage, string path, System.Drawing.Size resolution, SyncCompletedHandler completed, object userState)
        {
            throw new NotSupportedException();
        }

        public IAsyncTask Search(String path, String key, SyncCompletedHandler callback, SyncPageReadHandler pageCompleted, Object userState)
        {
            throw new NotSupportedException();
        }

        #region IMobilePrepareSaveSync

        /// <summary>
        /// The file manager keeps no list of its own: files are written and deleted one by one, so
        /// there is nothing to load, check or clear before a save.
        /// </summary>
        public IAsyncTask PrepareSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
        {
            return new DummyAsyncTask(true, completed, userState);
        }

        public IAsyncTask CheckSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
        {
            // Returns null instead of a task object, unlike PrepareSave and ClearAll.
            return null;
        }

        public IAsyncTask ClearAll(SyncCompletedHandler callback, object userState)
        {
            // Returns a DummyAsyncTask built with true, as PrepareSave does; no archive entry is
            // touched.
            return new DummyAsyncTask(true, callback, userState);
        }

        #endregion

        #region IDevicePath 成员
        /// <summary>
        /// One shared DevicePath instance serves every FileManager; it holds no state.
        /// </summary>
        private static DevicePath devicePath = new DevicePath();
        public IDevicePath Path
        {
            get { return devicePath; }
        }
        #endregion
    }
}
