/*
 * Represents one video folder on the device, keeping its id, title and path in a FolderRecord and
 * owning a MovieList of the movies found in it. Two constructors fill the record. One takes a
 * device file entry and sets the id from the category: Camera gives 3, Download gives 4 and any
 * other category gives 0. The other takes a plain name and path and leaves the id at 0. The Title
 * setter keeps the stored path in step with the new title, and Id accepts any object whose text
 * parses as an int.
 */
using System.IO;
using System.Drawing;
using ZALRELIN.Device.Base;

namespace ZALRELIN.Device.Symbian
{
    class MovieFolder : DataItem<MovieFolder.FolderRecord>, IVideoFolder
    {
        public MovieFolder(IDeviceFileInfo fileInfo, MediaFolderCategory category)
        {
            // The record is filled with id 0 first, and the switch below then replaces the id
            // according to the category.
            Record.FromNode(0, fileInfo.Name, fileInfo.Path);

            this.category = category;
            // Example: a Download folder ends with id 4, while a VideoFolder category falls to the
            // default and keeps id 0.
            switch (category)
            {
                case MediaFolderCategory.Camera:
                    Record.id = 3;
                    break;
                case MediaFolderCategory.Download:
                    Record.id = 4;
                    break;
                default:
                    Record.id = 0;
                    break;
            }
            // The movie list keeps a back-reference to this folder so that movies created through
            // it get this folder as their parent.
            this.movies = new MovieList(this);
            this.attrs = MediaAttributes.None;
        }

        /// <summary>
        /// Unlike the file-info constructor, the id stays 0 here whatever the category, so a Camera
        /// folder built this way does not get id 3.
        /// </summary>
        public MovieFolder(string name, string path, MediaFolderCategory category)
        {
            Record.FromNode(0, name, path);

            this.category = category;
            this.movies = new MovieList(this);
            this.attrs = MediaAttributes.None;
        }
        /// <summary>
        /// Plain data holder used as the DataItem record; its fields are public so the folder's
        /// properties read and write them directly.
        /// </summary>
        public class FolderRecord : DataRecord
        {
            public FolderRecord()
            {
            }

            public int id;
            public string title, path;

            public void FromNode(int id, string title, string path)
            {
                this.id = id;
                this.title = title;
                this.path = path;
            }
        }


        MovieList movies;
        MediaFolderCategory category;
        MediaAttributes attrs;

        #region IVideoFolder Members


        public MovieList Items
        {
            get { return this.movies; }
        }
        #region IVideoFolder Members


        IVideoList IVideoFolder.Items
        {
            get { return this.movies; }
        }

        #endregion

        #region IBaseFolder
        public string Title
        {
            get { return Record.title; }
            set
            {
                // Only a real change rewrites the path: the directory part of the old path is kept
                // and joined with a forward slash to the new title, so the last path segment
                // follows the title.
                if (value != Record.title)
                {
                    Record.title = value;
                    this.Record.path = System.IO.Path.GetDirectoryName(this.Record.path) + "/" + value;
                }
            }
        }

        public string Path
        {
            get
            {
                return Record.path;
            }
            set
            {
                Record.path = value;
            }
        }

        public MediaFolderCategory Category
        {
            get { return this.category; }
        }

        public MediaFolderKind Kind
        {
            get { return MediaFolderKind.None; }
        }

        public MediaAttributes Attributes
        {
            get { return this.attrs; }
        }


        public object Id
        {
            get { return Record.id; }
            set
            {
                if (Record != null)
                {
                    // TryParse writes 0 into the id when the value's text is not an integer, so a
                    // non-numeric value resets the id to 0 rather than keeping the old one.
                    int.TryParse(value.ToString(), out this.Record.id);
                }
            }
        }
        #endregion

        public IAsyncTask Save(SyncItemCompletedHandler callback, object userState)
        {
            return null;
        }
        #endregion

        #region IFileMedia implements
        public IAsyncTask GetThumbnail(IFileConsumer storage, Size resolution, SyncCompletedHandler completed, object userState)
        {
            return null;
        }
        #endregion
    }
}
