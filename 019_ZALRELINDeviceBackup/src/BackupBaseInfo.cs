/*
 * Represents one backup archive as a device info entry: it opens or receives an ArchiveInfo for
 * its path, takes its added and modified times from it, deletes through it and disposes it with
 * itself. Backup mode opens the archive read-write and any other mode read-only. Changing Path
 * closes the current archive and opens a new one with the same password and mode.
 */
using System;

using ZALRELIN.Device.Backup.Archive;

namespace ZALRELIN.Device.Backup
{
	/// <summary>
	/// Summary description for BackupBaseInfo
	/// </summary>
	class BackupBaseInfo : DeviceBaseInfo, IBackupDeviceBaseInfo
	{
		#region Constructor
		/// <summary>
		/// 默认构造函数
		/// </summary>
		/// <param name="path"></param>
		/// <param name="password"></param>
		/// <param name="mode"></param>
		public BackupBaseInfo(string path, string password, BackupRestoreMode mode) :
			base(path, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, MobilePlatformID.iPhone, string.Empty, string.Empty, false)
		{
			this.path = path;
			this.password = password;
			this.mode = mode;

			// InitArchive reads this.password, so that field must be set before this call.
			this.InitArchive(path, mode);
		}

		/// <summary>
		/// 由ArchiveInfo构造
		/// </summary>
		/// <param name="archiveInfo"></param>
		/// <param name="mode"></param>
		public BackupBaseInfo(ArchiveInfo archiveInfo, BackupRestoreMode mode) :
			base(archiveInfo.FullName, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, MobilePlatformID.iPhone, string.Empty, string.Empty, false)
		{
			// The given archive is used as is, not reopened, and is disposed along with this
			// object.
			this.archive = archiveInfo;
			this.path = archiveInfo.FullName;
			this.password = archiveInfo.Password;
			this.mode = mode;
		}
		#endregion

		#region "Functions"
		void InitArchive(string path, BackupRestoreMode mode)
		{
			this.archive = new ArchiveInfo(path,
				mode == BackupRestoreMode.Backup ? System.IO.FileAccess.ReadWrite : System.IO.FileAccess.Read,
				this.password, 0);
		}
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			if (disposing)
			{
				this.archive.Dispose();
			}
		}
		#endregion

		#region "Property"
		public ArchiveInfo Archive
		{
			get { return this.archive; }
		}
		public string Path
		{
			get { return this.path; }
			set
			{
				// Setting the same path does nothing, so the open archive is kept.
				if (value != this.path)
				{
					if (this.archive != null)
						this.archive.Dispose();

					this.path = value;

					this.InitArchive(value, this.mode);
				}
			}
		}
		public DateTime AddedTime
		{
			get { return this.archive.CreationTime; }
		}
		public DateTime ModifiedTime
		{
			get { return this.archive.ModifiedTime; }
		}
		#endregion

		#region "Fields"
		string path;
		string password;
		ArchiveInfo archive;
		BackupRestoreMode mode;
		#endregion

		#region IBackupDeviceBaseInfo 成员

		public void Delete()
		{
			this.archive.Delete();
		}

		#endregion
	}
}
