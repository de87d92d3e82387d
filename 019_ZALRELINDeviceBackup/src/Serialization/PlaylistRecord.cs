/*
 * Stored form of one playlist, adding to the shared folder fields its Id, ParentId, type, play
 * order, smart-list byte data, times and item list.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Xml.Serialization;

namespace ZALRELIN.Device.Backup.Serialization
{
	/// <summary>
	/// 播放列表实体
	/// </summary>
	class PlaylistRecord : BaseFolderRecord
	{
		#region IPlaylistRecord Members
		[Obfuscation]
		public long Id;
		[Obfuscation]
		public long ParentId;
		[Obfuscation]
		public PlaylistType Type;
		[Obfuscation]
		[DefaultValue(0)]
		public int PlayOrder;
		[Obfuscation]
		public byte[] SmartCriteria;
		[Obfuscation]
		public byte[] SmartInfo;
		[Obfuscation]
		[DefaultValue(typeof(DateTime), "")]
		public DateTime AddedTime;
		[DefaultValue(typeof(DateTime), "")]
		[Obfuscation]
		public DateTime ModifiedTime;
		/// <summary>
		/// Each item refers to its media by MediaId and carries its own Id and Order.
		/// </summary>
		[Obfuscation]
		public PlaylistItemRecord[] Items;
		#endregion
	}
}
