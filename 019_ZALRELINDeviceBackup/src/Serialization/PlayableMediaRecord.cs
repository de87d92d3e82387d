/*
 * Adds Id, duration, and artist, album, genre and year tags; Year has DefaultValue 0, so
 * XmlSerializer omits a zero year.
 */
using System.ComponentModel;
using System.Reflection;

namespace ZALRELIN.Device.Backup.Serialization
{
	/// <summary>
	/// 播放媒体数据实体
	/// </summary>
	class PlayableMediaRecord : MediaRecord
	{
		[Obfuscation]
		public long Id;
		[Obfuscation]
		public double Duration;
		[Obfuscation]
		public string Artist;
		[Obfuscation]
		public string Album;
		[Obfuscation]
		public string Genre;
		[Obfuscation]
		[DefaultValue(0)]
		public int Year; 
	}
}
