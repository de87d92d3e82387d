/*
 * Keeps the set of app document folders and their files in one property-list file,
 * AppDocuments.list, through the device FileManager. AppDocumentList holds one AppDocumentItem per
 * app, and each item owns an AppDocumentFileList of AppDocumentFile entries. Each file reaches its
 * FileManager through item, then manager, then device. Saving gathers the item records and
 * attaches each item's file records to them. Loading rebuilds items and files from those records
 * and marks each one unchanged.
 */
using System;
using System.IO;
using ZALRELIN.Device.Backup.Serialization;
using ZALRELIN.Device.Base;

namespace ZALRELIN.Device.Backup
{
	class AppDocumentList : Base.ReadWriteSyncItemList<AppDocumentItem, IAppDocumentItem>, IAppDocumentList
	{
		private const string AppDocsListName = "AppDocuments.list";
		AppDocumentManager owner;

		public AppDocumentList(AppDocumentManager owner)
		{
			this.owner = owner;
		}

		/// <summary>
		/// Changes are accepted on the list and on each item before records are gathered, so the
		/// written content reflects a settled state. The list is then marked Saved.
		/// </summary>
		protected override bool OnSave(AsyncTask task, object userState)
		{
			AppDocumentContent content = new AppDocumentContent();
			this.AcceptChanges();
			content.Apps = GetRecords<AppDocumentRecord>();
			foreach (AppDocumentItem item in this)
			{
				AppDocumentRecord record = item.Record;
				item.AcceptChanges();
				record.Documents = item.Documents.GetRecords<AppDocumentFileRecord>();
			}
			owner.Device.FileManager.SavePList(AppDocsListName, content);
			this.syncState = SyncState.Saved;
			return true;
		}

		/// <summary>
		/// The list is cleared first, so a missing file (null content) or a null Apps array leaves
		/// it empty rather than stale. Each item and file is accepted right after being added, so
		/// loaded entries do not count as pending changes.
		/// </summary>
		protected override bool OnLoad(AsyncTask task, object userState)
		{
			this.ListClear();
			AppDocumentContent content = owner.Device.FileManager.LoadPList<AppDocumentContent>(AppDocsListName);
			if (content != null)
			{
				if (content.Apps != null)
				{
					foreach (AppDocumentRecord record in content.Apps)
					{
						AppDocumentItem item = new AppDocumentItem(owner, record);
						this.ListAdd(item);
						item.AcceptChanges();
						if (record.Documents != null)
						{
							foreach (AppDocumentFileRecord fileRecord in record.Documents)
							{
								AppDocumentFile file = new AppDocumentFile(item, fileRecord);
								item.Documents.ListAdd(file);
								file.AcceptChanges();
							}
						}
					}
				}
			}
			return true;
		}

		public IAppDocumentItem Add(string appId, string appName, string sandboxName)
		{
			AppDocumentItem item = new AppDocumentItem(owner, appId, appName, sandboxName);
			this.Add(item);
			return item;
		}

		/// <summary>
		/// Does a linear search with case-sensitive string equality and returns the first item
		/// whose AppId matches, or null.
		/// </summary>
		public IAppDocumentItem Find(string appId)
		{
			foreach (IAppDocumentItem item in this)
			{
				if (item.AppId == appId)
				{
					return item;
				}
			}
			return null;
		}
	}

	class AppDocumentFileList : DataItemList<AppDocumentFile, IAppDocumentFile>, IAppDocumentFileList
	{
		AppDocumentItem owner;

		public AppDocumentFileList(AppDocumentItem owner)
		{
			this.owner = owner;
		}

		/// <summary>
		/// Invalid path characters become '_', so "a/b.txt" would be stored as "a_b.txt" if '/'
		/// counts as invalid. The file goes under card root / AppDocuments / the owning item's
		/// sandbox name, the same layout InitRootPath uses.
		/// </summary>
		public IAppDocumentFile AddFile(string fileName)
		{
			fileName = System.IO.UnixPath.ReplacePathInvalidChars(fileName, '_');
			string fullPath = System.IO.UnixPath.Combine(owner.Owner.Device.StorageInfos.Card.RootPath, 
			    System.IO.UnixPath.Combine("AppDocuments", owner.SandBoxName, fileName));
			AppDocumentFile file = new AppDocumentFile(owner, fullPath);
			this.Add(file);
			return file;
		}

		/// <summary>
		/// Uses ordinal, case-sensitive path equality and returns null when no file matches.
		/// </summary>
		public IAppDocumentFile Find(string path)
		{
			foreach (IAppDocumentFile item in this)
			{
				if (string.Equals(item.Path, path))
				{
					return item;
				}
			}
			return null;
		}
	}

	class AppDocumentFile : FileMedia<AppDocumentFileRecord>, IAppDocumentFile
	{
		AppDocumentItem owner;

		public AppDocumentFile(AppDocumentItem owner, string fullName)
			: base(fullName)
		{
			this.owner = owner;
		}

		public AppDocumentFile(AppDocumentItem owner, AppDocumentFileRecord record)
			:base(record)
		{
			this.owner = owner;
		}

		#region IAppDocumentFile ≥…‘±

		IAppDocumentItem IAppDocumentFile.Owner
		{
			get { return owner; }
		}

		public AppDocumentItem Owner
		{
			get { return owner; }
		}

		public override FileManager FileManager
		{
			get { return owner.Owner.Device.FileManager; }
		}

		#endregion
	}
}
