/*
 * Adds an Id, a wallpaper type and a kind to the media record fields.
 */
using System;
using System.Reflection;

namespace ZALRELIN.Device.Backup.Serialization
{
	class WallpaperRecord : MediaRecord
	{
		/// <summary>
		/// 唯一的ID
		/// </summary>
		[Obfuscation]
		public long Id;
		/// <summary>
		/// 壁纸类型
		/// </summary>
		[Obfuscation]
		public WallpaperType Type;
		[Obfuscation]
		public WallpaperKind Kind;
	}
}
