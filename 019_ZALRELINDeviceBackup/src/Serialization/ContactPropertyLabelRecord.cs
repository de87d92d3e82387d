/*
 * Stored form of one label used for contact properties: Id, the two display names described below,
 * a label type and a kind.
 */
using System.Reflection;

namespace ZALRELIN.Device.Backup.Serialization
{
	class ContactPropertyLabelRecord : DataRecord
	{
		#region IPropertyLabelRecord Members
		[Obfuscation]
		public int Id;
		/// <summary>
		/// 左侧显示的名称
		/// </summary>
		[Obfuscation]
		public string Name;
		/// <summary>
		/// 右侧显示的名称（一般是手机或者邮箱)
		/// </summary>
		[Obfuscation]
		public string LabelName;
		[Obfuscation]
		public PropertyLabelType LabelType;
		[Obfuscation]
		public PropertyLabelKind Kind; 
		#endregion
	}
}
