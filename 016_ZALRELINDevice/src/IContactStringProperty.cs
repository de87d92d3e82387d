using System;

namespace ZALRELIN.Device
{
	/// <summary>
	/// IContactStringProperty
	/// </summary>
	public interface IContactStringProperty : IContactProperty, ICloneable
	{
		/// <summary>
		/// Value of the property
		/// </summary>
		string Value { get; set; }
	}

	/// <summary>
	/// IContactStringPropertyList
	/// </summary>
	public interface IContactStringPropertyList : IContactPropertyList<IContactStringProperty>
	{
		/// <summary>
		/// Add a string property item with given value
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		IContactStringProperty Add(string value);
	}
}
