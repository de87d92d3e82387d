/*
 * Represents one backed-up application as a package file on the backup device's card, and wraps an
 * AppRecord that holds its identity, sizes and permissions. Most properties read or write that
 * record directly. Assign copies fields from any IDeviceAppItem into the record. Put writes the
 * package through the owner's device FileManager and accepts changes only once the copy succeeds.
 * The install events and the attributes do nothing here, and app data is kept in an
 * AppDataItemList bound to this item.
 */
using System;
using System.Collections.Generic;
using System.Ext;
using System.IO;
using INT_TASK = ZALRELIN.Device.IAsyncTask;

using ZALRELIN.ExtLib;
using ZALRELIN.Tasks;
using ZALRELIN.Device.Backup.Serialization;
using ZALRELIN.Device.Base;
using ZALRELIN.Device.Sync;
using ZALRELIN.IO;

namespace ZALRELIN.Device.Backup
{
    internal class AppItem : FileMedia<AppRecord>, IAppDataAppItem
    {
        /// <summary>
        /// Owning manager; its Device supplies the FileManager used by every file operation on this
        /// item.
        /// </summary>
        private AppManager owner;
        private AppDataItemList datas;

        /// <summary>
        /// Creates an item for a new package at fullName and marks it as an application; the
        /// record-based constructor below does not set MediaType.
        /// </summary>
        public AppItem(AppManager owner, string fullName)
            : base(fullName)
        {
            this.owner = owner;
            datas = new AppDataItemList(this);
            MediaType = MediaType.Application; 
        }

        public AppItem(AppManager owner, AppRecord record)
            : base(record)
        {
            this.owner = owner;
            datas = new AppDataItemList(this);
        }

        #region IMobileInstallableItem 成员

        /// <summary>
        /// Clears the app data list right away and returns a task that has already finished with
        /// success, so callers can treat it like any other async operation.
        /// </summary>
        public INT_TASK ClearAppdata(SyncCompletedHandler completed, object userState)
        {
            datas.Clear();
            return new DummyAsyncTask(true, completed, userState);
        }

        public INT_TASK Put(IFileProvider source, AppInstallMedia appInstallMedia, AppInstallOptions options, SyncCompletedHandler completed, object userState)
        {
            // Size is taken from the source before the copy starts, so the record carries the new
            // length while the transfer is still pending.
            Record.Size = source.Length;
            // OnPutFile is combined ahead of completed, so a delegate invocation runs it first and
            // the item's changes are accepted before the caller's handler runs.
            return this.FileManager.PutFile(Path, source, OnPutFile + completed, userState);
        }

        /// <summary>
        /// Accepts pending record changes only when the copy succeeds; on failure they are left
        /// pending.
        /// </summary>
        private void OnPutFile(object sender, SyncCompletedEventArgs e)
        {
            if (e.IsSuccessCompleted)
                AcceptChanges();
        }
        #endregion

        #region FileMedia Members

        public override FileManager FileManager
        {
            get { return owner.Device.FileManager; }
        }

        /// <summary>
        /// Base fields are copied first; the app-specific fields follow only when source is an
        /// IDeviceAppItem, otherwise only the base assignment applies.
        /// </summary>
        public override void Assign(object source)
        {
            base.Assign(source);
            IDeviceAppItem item = source as IDeviceAppItem;
            if (item != null)
            {
                Record.Id = item.Id;
                Record.PackageName = item.PackageName;
                Record.DisplayName = item.DisplayName;
                Record.Version = item.Version;
                Record.VersionCode = item.VersionCode;
                Record.CacheSize = item.CacheSize;
                Record.DataSize = item.DataSize;
                Record.Memory = item.Memory;
                // Permissions are turned into key/value records because the record stores them as
                // an array; an empty dictionary yields an empty array.
                List<PermissionRecord> list = new List<PermissionRecord>();
                PermissionRecord drd;
                foreach (KeyValuePair<string, string> pair in item.Permissions)
                {
                    drd = new PermissionRecord();
                    drd.Key = pair.Key;
                    drd.Value = pair.Value;
                    list.Add(drd);
                }
                Record.Permissions = list.ToArray();
            }


        }
        #endregion

        #region IAppItem 成员

        /// <summary>
        /// Add and remove do nothing, so handlers attached here are never raised by this item.
        /// </summary>
        public event EventHandler WiFiInstallCompleted
        {
            add { }
            remove { }
        }

        public event EventHandler WiFiUnInstallCompleted
        {
            add { }
            remove { }
        }

        public AppManager Owner
        {
            get { return owner; }
        }
        #endregion

        #region IDeviceAppItem 成员

        public int Id
        {
            get
            {
                return Record.Id;
            }
            set
            {
                Record.Id = value;
            }
        }

        public string PackageName
        {
            get
            {
                return Record.PackageName;
            }
            set
            {
                Record.PackageName = value;
            }
        }

        public string DisplayName
        {
            get
            {
                return Record.DisplayName;
            }
        }

        public string DataPath
        {
            get
            {
                return Record.Path;
            }
        }

        public string Version
        {
            get
            {
                return Record.Version;
            }
        }

        public int VersionCode
        {
            get
            {
                return Record.VersionCode;
            }
        }

        public long CacheSize
        {
            get
            {
                return Record.CacheSize;
            }
        }

        public long DataSize
        {
            get
            {
                return Record.DataSize;
            }
        }

        public long Memory
        {
            get
            {
                return Record.Memory;
            }
        }

        public bool IsSystem
        {
            get
            {
                return Record.IsSystem;
            }
        }

        /// <summary>
        /// Unlike the other members, this value is held on the item itself and not in the record.
        /// </summary>
        public bool IsBoot
        {
            get;
            set;
        }

        public ZALRELIN.Device.AppAttributes AppAttributes
        {
            get
            {
                // Backup items report no attributes, whatever the record holds.
                return AppAttributes.None;
            }
        }

        public IDictionary<string, string> Permissions
        {
            get
            {
                // Builds a new dictionary on each read, so edits to it do not reach the record;
                // when two records share a key the first one wins, and a null array gives an empty
                // dictionary.
                Dictionary<string, string> hasPer = new Dictionary<string, string>();
                if (Record.Permissions != null)
                {
                    foreach (PermissionRecord item in Record.Permissions)
                    {
                        if (!hasPer.ContainsKey(item.Key))
                        {
                            hasPer.Add(item.Key, item.Value);
                        }
                    }
                }
                return hasPer;
            }
        }

        public bool HasAppdatas
        {
            get { return datas.HasAppdatas; }
        }

        public AppDataItemList Appdatas
        {
            get { return datas; }
        }
        /// <summary>
        /// The explicit interface form returns the same list as the public Appdatas property.
        /// </summary>
        IAppDataItemList IAppDataAppItem.Appdatas
        {
            get { return datas; }
        }
        #endregion
    }
}
