/*
 * Represents one audio file on the device, filled once from a device file entry into a
 * MusicRecord. Reading, writing and opening the file's content all go through the FileManager
 * using the stored path. Title can be changed, while the other file facts are read-only. Artist,
 * album, genre and year return empty or zero values and drop any value assigned, and duration is
 * always zero.
 */
using System;
using System.IO;
using System.Drawing;

using ZALRELIN.Device.Base;

namespace ZALRELIN.Device.Symbian
{
    /// <summary>
    /// 音乐 类型
    /// </summary>
    class Music : DataItem<Music.MusicRecord>, IAudio
    {

        /// <summary>
        /// Shared file manager used for every content transfer keyed on this item's path.
        /// </summary>
        FileManager fileManager;

        public Music(FileManager fileManager, IDeviceFileInfo fileInfo)
        {
            this.fileManager = fileManager;
            Record.FromFileInfo(fileInfo);
        }

        #region Storable implements
        /// <summary>
        /// Writes the given content to this item's device path through the file manager; completion
        /// is reported through the returned task and the completed handler.
        /// </summary>
        public IAsyncTask Put(IFileProvider stream, SyncCompletedHandler completed, object userState)
        {
            return fileManager.PutFile(Path, stream, completed, userState);
        }

        /// <summary>
        /// Copies the device file at this item's path into the given consumer through the file
        /// manager.
        /// </summary>
        public IAsyncTask Get(IFileConsumer destStream, SyncCompletedHandler completed, object userState)
        {
            return fileManager.GetFile(Path, destStream, completed, userState);
        }
        #endregion

        #region IBaseMedia
        public class MusicRecord : DataRecord
        {
            public MusicRecord()
            {
            }

            public int id;
            public string name, filename, extension, path;
            public long filesize;
            public DateTime addedTime, modifiedTime;
            public StoreMedium storeMedium = StoreMedium.InternalMemory;
            /// <summary>
            /// FromFileInfo never sets type, so MediaType reads Null for every item built from a
            /// file entry.
            /// </summary>
            public MediaType type = MediaType.Null;

            /// <summary>
            /// Example: a file named "Song.mp3" at a path on "E:" gives name "Song", extension
            /// "mp3" and StorageCard, while any path containing "C:" gives InternalMemory.
            /// </summary>
            public void FromFileInfo(IDeviceFileInfo fileInfo)
            {
                // The id starts at 0 for every item filled from a file entry.
                id = 0;
                name = System.IO.Path.GetFileNameWithoutExtension(fileInfo.Name);
                filename = fileInfo.Name;
                extension = System.IO.Path.GetExtension(fileInfo.Name).TrimStart(new char[] { '.' });
                path = fileInfo.Path;

                filesize = fileInfo.Length;
                // The file entry gives only a last-write time, so it serves as both the added and
                // the modified time.
                addedTime = fileInfo.LastWriteTime;
                modifiedTime = fileInfo.LastWriteTime;

                // Contains is case-sensitive, so only an uppercase "C:" in the path marks the file
                // as internal memory.
                storeMedium = fileInfo.Path.Contains("C:") ? StoreMedium.InternalMemory : StoreMedium.StorageCard;
            }
        }
        #endregion

        #region IMedia
        public string Title
        {
            get
            {
                return Record.name;
            }
            set
            {
                Record.name = value;
            }
        }

        public string FileName
        {
            get { return Record.filename; }
        }

        public string Extension
        {
            get { return Record.extension; }
        }

        public string Path
        {
            get { return Record.path; }
        }

        public long Size
        {
            get { return Record.filesize; }
        }

        public DateTime AddedTime
        {
            get { return Record.addedTime; }
        }

        public DateTime ModifiedTime
        {
            get { return Record.modifiedTime; }
        }

        public StoreMedium StoreMedium
        {
            get { return Record.storeMedium; }
        }

        public MediaType MediaType
        {
            get { return Record.type; }
        }

        public MediaAttributes Attributes
        {
            get { return MediaAttributes.None; }
        }

        public MediaCategoryType Category
        {
            get { return MediaCategoryType.Music; }
        }

        public object Id
        {
            get { return Record.id; }
        }

        #endregion

        #region IPlayableMedia
        public double Duration
        {
            get { return 0; }
        }
        #endregion

        #region IAudio
        public string MimeType
        {
            get { return string.Empty; }
        }

        public string Artist
        {
            get { return string.Empty; }
            set { }
        }

        public string Album
        {
            get { return string.Empty; }
            set { }
        }

        public string Genre
        {
            get { return string.Empty; }
            set { }
        }

        public int Year
        {
            get { return 0; }
            set { }
        }
        #endregion

        #region IFileMedia implements
        /// <summary>
        /// Audio items have no thumbnail; a DummyAsyncTask created with false is returned, so
        /// callers get a task object rather than null.
        /// </summary>
        public IAsyncTask GetThumbnail(IFileConsumer destStream, Size resolution, SyncCompletedHandler completed, object userState)
        {
            return new DummyAsyncTask(false, completed, userState);
        }

        public IAsyncTask SetThumbnail(IFileProvider sourceStream, SyncCompletedHandler completed, object userState)
        {
            throw new NotSupportedException();
        }
        public System.IO.Stream Open(FileStreamAccess access, System.IO.FileOptions options)
        {
            // Opens the device file at this item's path through the file manager with the given
            // access and options.
            return fileManager.Open(Path, access, options);
        }
        #endregion
    }
}
