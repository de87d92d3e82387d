/*
 * Declares the three states of a device data operation: no operation, backing up, or restoring.
 */
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Drawing.Imaging;

namespace ZALRELIN.Device.Backup
{
	using Device.Backup.Serialization;
	using ZALRELIN.Device.Backup.Archive;
	using ZALRELIN.Device.Interop.FileSystem;	
	using ZALRELIN.Interop;
	public enum BackupRestoreMode
	{
		None,
		Backup,
		Restore,
	}
}
