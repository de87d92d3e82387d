/*
 * Common stored fields of media records, added to the thumbnail data: title, media type, size,
 * added and modified times and store medium.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Xml.Serialization;

using ZALRELIN.Device.Base;

namespace ZALRELIN.Device.Backup.Serialization
{
	class BaseMediaRecord : ThumbnailMediaRecord
	{
		#region IBaseMediaRecord Members
		/// <summary>
		/// 相当于WindowsPhone的ShortName
		/// </summary>
		[Obfuscation]
		public string Title;
		[Obfuscation]
		public MediaType MediaType;
		[Obfuscation]
		public long Size;
		[Obfuscation]
		[DefaultValue(typeof(DateTime), "")]
		public DateTime AddedTime;
		[DefaultValue(typeof(DateTime), "")]
		[Obfuscation]
		public DateTime ModifiedTime;
		[Obfuscation]
		public StoreMedium StoreMedium;
		/// <summary>
		/// Under XmlSerializer, XmlIgnore keeps Attributes out of the stored form, so it does not
		/// survive a save and reload.
		/// </summary>
		[XmlIgnore]
		public MediaAttributes Attributes;
		#endregion
	}
}
