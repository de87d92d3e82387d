/*
 * Wraps the array of playlist records, null until set or read.
 */
using System.Reflection;

namespace ZALRELIN.Device.Backup.Serialization
{
	///<summary>
	///关于播放列表读写的工具类
	///</summary>
	class PlaylistContent
	{
		[Obfuscation]
		public PlaylistRecord[] Playlists = null;
	}
}
