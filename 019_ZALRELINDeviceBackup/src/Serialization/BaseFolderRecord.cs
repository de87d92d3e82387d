/*
 * Shared folder fields of title, category and kind; Attributes carries XmlIgnore, so XmlSerializer
 * leaves it out.
 */
using System.Reflection;
using System.Xml.Serialization;

namespace ZALRELIN.Device.Backup.Serialization
{
	class BaseFolderRecord : DataRecord
	{
		[Obfuscation]
		public string Title;
		[Obfuscation]
		public MediaFolderCategory Category;
		[Obfuscation]
		public MediaFolderKind Kind;
		[XmlIgnore]
		public MediaAttributes Attributes;
	}
}
