using System;

namespace ZALRELIN.Device
{
	/// <summary>
	/// IContactDateProperty
	/// </summary>
	public interface IContactDateProperty : INamedProperty, ICloneable
	{
		/// <summary>
		/// Value of the property
		/// </summary>
		DateTime Value { get; set; }
	}

	/// <summary>
	/// IContactDatePropertyList
	/// </summary>
	public interface IContactDatePropertyList : INamedPropertyList<IContactDateProperty>
	{
		/// <summary>
		/// Add a date property with given name and value
		/// </summary>
		/// <param name="name"></param>
		/// <param name="time"></param>
		/// <returns></returns>
		IContactDateProperty Add(string name, DateTime time);

		/// <summary>
		/// Add a date property with given label and value
		/// </summary>
		/// <param name="labelId"></param>
		/// <param name="time"></param>
		/// <returns></returns>
		IContactDateProperty Add(int labelId, DateTime time);
	}
}
