using System.Collections.Generic;

namespace ZALRELIN.Device
{
	/// <summary>
	/// IContactGroup
	/// </summary>
	public interface IContactGroup : IDataItem, IIntIdKeyDataItem, IAccount, IMobileItemSync
	{
		/// <summary>
		/// Name of the group
		/// </summary>
		string Name { get; set; }

		/// <summary>
		/// Note of the group
		/// </summary>
		string Note { get; set; }

		/// <summary>
		/// Number of members of the group
		/// </summary>
		int MemberCount { get; set; }

		/// <summary>
		/// Get contact members of the group 
		/// </summary>
		ICollection<IContact> Members { get;}
	}
}
