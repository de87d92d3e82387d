using System;

namespace ZALRELIN.Device
{
	/// <summary>
	/// IContactGroupProperty
	/// </summary>
	public interface IContactGroupProperty : IContactProperty, ICloneable
	{
		/// <summary>
		/// Group's Id
		/// </summary>
		int GroupId { get; set; }

		/// <summary>
		/// Group's Name
		/// </summary>
		string Name { get; }
	}

	/// <summary>
	/// IContactGroupPropertyList
	/// </summary>
	public interface IContactGroupPropertyList : IContactPropertyList<IContactGroupProperty>
	{
		/// <summary>
		/// Adds a membership entry for the group with this id; Contains checks the same id, so use
		/// it first to avoid adding a duplicate.
		/// </summary>
		IContactGroupProperty Add(int groupid);
		bool Contains(int groupid);
	}
}
