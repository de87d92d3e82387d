/*
 * Wraps one app's document-folder record, exposing its app id, name, sandbox name and root path,
 * plus a list of the files stored under that root. The root path is the device card's root, then a
 * fixed folder name, then the sandbox name. When no sandbox name is set, a new GUID is generated
 * and written back into the record. A record passed in whole keeps its stored root path, while the
 * three-string constructor and Assign recompute it.
 */
using System;
using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup
{
	internal class AppDocumentItem : ThumbnailMedia<AppDocumentRecord>, IAppDocumentItem
	{
		private const string appDocsFolder = "AppDocuments";

		AppDocumentManager owner;
		AppDocumentFileList docs;

		public AppDocumentItem(AppDocumentManager owner, AppDocumentRecord record)
			: base(record)
		{
			this.owner = owner;
			this.docs = new AppDocumentFileList(this);
		}

		public AppDocumentItem(AppDocumentManager owner, string appId, string appName, string sandboxName)
		{
			this.owner = owner;
			this.docs = new AppDocumentFileList(this);
			Record.AppId = appId;
			Record.AppName = appName;
			Record.SandBoxName = sandboxName;
			InitRootPath();
		}

		/// <summary>
		/// With an empty sandbox name the GUID in "N" format (32 hex digits, no dashes) becomes the
		/// sandbox name, so RootPath becomes card root / AppDocuments / that GUID.
		/// </summary>
		void InitRootPath()
		{
			string guidName = this.SandBoxName;
			if (string.IsNullOrEmpty(guidName))
			{
				guidName = Record.SandBoxName = Guid.NewGuid().ToString("N");
			}
			Record.RootPath = System.IO.UnixPath.Combine(owner.Device.StorageInfos.Card.RootPath, appDocsFolder, guidName);
		}

		/// <summary>
		/// Copies only non-empty id, name and sandbox values, so empty source fields keep the
		/// current ones. The root path is rebuilt whenever the source is an IAppDocumentItem, even
		/// if nothing changed.
		/// </summary>
		public override void Assign(object source)
		{
			base.Assign(source);
			IAppDocumentItem item = source as IAppDocumentItem;
			if (item != null)
			{
				string str = item.AppId;
				if (!string.IsNullOrEmpty(str))
				{
					Record.AppId = str;
				}
				str = item.AppName;
				if (!string.IsNullOrEmpty(str))
				{
					Record.AppName = str;
				}
				str = item.SandBoxName;
				if (!string.IsNullOrEmpty(str))
				{
					Record.SandBoxName = str;
				}
				this.InitRootPath();
			}
		}

		#region IAppDocumentItem ≥…‘±

		public AppDocumentManager Owner
		{
			get { return owner; }
		}

		public override FileManager FileManager
		{
			get { return owner.Device.FileManager; }
		}

		public string AppId
		{
			get { return Record.AppId; }
		}

		public string AppName
		{
			get { return Record.AppName; }
		}

		public string SandBoxName
		{
			get { return Record.SandBoxName; }
		}

		public string RootPath
		{
			get { return Record.RootPath; }
		}

		IAppDocumentFileList IAppDocumentItem.Documents
		{
			get { return docs; }
		}

		public AppDocumentFileList Documents
		{
			get { return docs; }
		}
		#endregion
	}
}
