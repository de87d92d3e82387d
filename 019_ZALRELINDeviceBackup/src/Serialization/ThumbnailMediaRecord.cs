using System.Reflection;

namespace ZALRELIN.Device.Backup.Serialization
{
	/// <summary>
	/// Summary description for ThumbnailMediaRecord
	/// </summary>
	class ThumbnailMediaRecord : DataRecord
	{
		/// <summary>
		/// Raw image bytes kept beside the path they came from.
		/// </summary>
		[Obfuscation]
		public byte[] Thumbnail;

		[Obfuscation]
		public string ThumbnailPath;
	}
}
