using System.Collections.Generic;

namespace ZALRELIN.Device
{
	/// <summary>
	/// IContactList
	/// <para />Result of ContactManager's Contacts property.
	/// </summary>
	public interface IContactList : ICollection<IContact>, IMobileListSync, IDataItemList
	{
		/// <summary>
		/// Add a contact
		/// 
		/// <para />Note that when you call *Add* to add a contact, the contact will have no any property, including givenname and familyname.
		/// </summary>
		/// <returns></returns>
		IContact Add();

		/// <summary>
		/// Add a contact with given given name, middle name and family name
		/// </summary>
		/// <param name="givenName"></param>
		/// <param name="middleName"></param>
		/// <param name="familyName"></param>
		/// <returns></returns>
		IContact Add(string givenName, string middleName, string familyName);

		/// <summary>
		/// Remove a contact at index position
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		void RemoveAt(int index);

		/// <summary>
		/// Find Contact which has the specified Id
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		IContact Find(int id);

		/// <summary>
		/// Find Contact by number
		/// </summary>
		/// <param name="number"></param>
		/// <returns></returns>
		IContact FindByNumber(string number);

		/// <summary>
		/// Get contact at index position
		/// </summary>
		/// <value></value>
		IContact this[int index] { get; }
	}
}
