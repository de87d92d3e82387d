/*
 * Adds file name, extension, path and MIME type to the common media record fields.
 */
using System.Reflection;

namespace ZALRELIN.Device.Backup.Serialization
{
	class FileMediaRecord : BaseMediaRecord
	{
		#region IFileMediaRecord Members
		[Obfuscation]
		public string FileName;
		[Obfuscation]
		public string Extension;
		[Obfuscation]
		public string Path;
		[Obfuscation]
		public string MimeType; 
		#endregion
	}
}
