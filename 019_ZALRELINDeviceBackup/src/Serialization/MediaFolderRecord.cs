using System.Reflection;

namespace ZALRELIN.Device.Backup.Serialization
{
	/// <summary>
	/// 媒体文件列表
	/// </summary>
	class MediaFolderRecord : BaseFolderRecord
	{
		/// <summary>
		/// 用于标记文件列表的ID
		/// </summary>
		[Obfuscation]
		public long Id;
		[Obfuscation]
		public string Path = null;
	}
}
