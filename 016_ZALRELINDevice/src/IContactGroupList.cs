using System.Collections.Generic;

namespace ZALRELIN.Device
{
	/// <summary>
	/// IContactGroupList
	/// 
	/// <para />Result of ContactManager's Groups property.
	/// </summary>
	public interface IContactGroupList : ICollection<IContactGroup>, IMobileListSync, IDataItemList
	{
		/// <summary>
		/// Add a group, the name property of new group would be assigned from parent group's name "Group". 
		/// 
		/// <para />For example, parent group's name is "group", [Group1,Group2] will be returned from Add() function.
		/// </summary>
		/// <returns></returns>
		IContactGroup Add();

		/// <summary>
		/// Add a group with specified name, for example Account("accountname").Add() will create a new group with "accountname::newgroup" group name;
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		IContactGroup Add(string name);

		/// <summary>
		/// Remove a group at index position
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		void RemoveAt(int index);

		/// <summary>
		/// Find group which has the specified Id
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		IContactGroup Find(int id);

		/// <summary>
		/// Find group which has the specified Name
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		IContactGroup Find(string name);

		/// <summary>
		/// The group at index position
		/// </summary>
		/// <value></value>
		IContactGroup this[int index] { get; }
	}
}
