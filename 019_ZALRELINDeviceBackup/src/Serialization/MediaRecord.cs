/*
 * Adds a media category to the file media record fields.
 */
using System.ComponentModel;
using System.Reflection;

namespace ZALRELIN.Device.Backup.Serialization
{
	/// <summary>
	/// Media数据实体
	/// </summary>
	class MediaRecord : FileMediaRecord
	{
		[Obfuscation]
		public MediaCategoryType Category;
	}
}
