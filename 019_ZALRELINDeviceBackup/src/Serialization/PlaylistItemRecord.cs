using System.ComponentModel;
using System.Reflection;

namespace ZALRELIN.Device.Backup.Serialization
{
	/// <summary>
	/// 播放列表项实体
	/// </summary>
	class PlaylistItemRecord : DataRecord
	{
		/// <summary>
		/// PlayListItem的唯一id
		/// </summary>
		[Obfuscation]
		public long Id;
		/// <summary>
		/// ownerId
		/// </summary>
		[Obfuscation]
		public long MediaId;
		/// <summary>
		/// Position within the playlist; zero is the default and is omitted when written.
		/// </summary>
		[Obfuscation]
		[DefaultValue(0)]
		public int Order;
	}
}
