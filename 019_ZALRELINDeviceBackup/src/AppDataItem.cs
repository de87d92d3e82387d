/*
 * Keeps an app's data entry, stored under a directory on the device, as a file record that the
 * device's file manager can transfer. An entry is built either new from a directory, full name and
 * storage medium, or from a saved record whose blank fields are filled in from Directory. File
 * work goes through the owning app's device, and after a put the record's Size is refreshed from
 * the local copy.
 */
using System;

using System.IO;
using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup
{
    class AppDataItem
        : FileMedia<AppDataItemRecord>, IAppDataItem
    {

        /// <summary>
        /// The app this entry belongs to; FileManager resolves the device through
        /// owner.Owner.Device, so it must be set before any file operation.
        /// </summary>
        AppItem    owner;

        /// <summary>
        /// Used when creating a new entry; base(fullName) sets up the file record, and only
        /// Directory and StoreMedium are written here.
        /// </summary>
        internal AppDataItem(AppItem owner, string directory, string fullName, StoreMedium storeMedium)
            : base(fullName)
        {
            this.owner = owner;

            Record.Directory = directory;
            Record.StoreMedium = storeMedium;
        }

        /// <summary>
        /// Restores an entry from a saved record, treating Directory as the source for any of Path,
        /// FileName, Extension or Title that are null or empty; a record with no Directory is kept
        /// as it is.
        /// </summary>
        public AppDataItem(AppItem owner, AppDataItemRecord record)
        {
            this.owner = owner;

            if (!String.IsNullOrEmpty(record.Directory))
            {
                if (String.IsNullOrEmpty(record.Path)) record.Path = record.Directory;
                if (String.IsNullOrEmpty(record.FileName)) record.FileName = UnixPath.GetFileName(record.Directory);
                if (String.IsNullOrEmpty(record.Extension)) record.Extension = UnixPath.GetExtensionWithoutDot(record.Directory);
                // Title falls back to FileName, which is filled one line earlier, so these two
                // lines must stay in this order.
                if (String.IsNullOrEmpty(record.Title)) record.Title = record.FileName;
            }

            Record = record;
        }

        public override void Assign(object source)
        {
            // The base copies the shared file fields; Directory is copied only when the source is
            // also an IAppDataItem.
            base.Assign(source);

            IAppDataItem otherApp = source as IAppDataItem;

            if (otherApp != null)
            {
                Record.Directory = otherApp.Directory;
            }
        }

        protected override void OnPut(object sender, SyncCompletedEventArgs e)
        {
            // Runs once a put has completed, so the local file exists and its size can be read
            // into the record.
            Record.Size = FileManager.FileSize(LocalPath);
        }


        public override FileManager FileManager { get { return owner.Owner.Device.FileManager; } }

        public string Directory
        {
            get { return Record.Directory; }
        }

        public int Id
        {
            // Always -1 for every entry.
            get { return -1; }
        }
    }
}
