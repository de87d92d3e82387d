/*
 * Wraps the array of wallpaper records, null until set or read.
 */
using System.Reflection;
using System.Xml.Serialization;

namespace ZALRELIN.Device.Backup.Serialization
{
	class WallpaperContent
	{
		[Obfuscation]
		public WallpaperRecord[] Items = null;
	}
}
