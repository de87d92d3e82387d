using System;

namespace ZALRELIN.Device
{
	/// <summary>
	/// IContactNormalProperty
	/// </summary>
	public interface IContactNormalProperty : INamedProperty, ICloneable
	{
		/// <summary>
		/// Value of the property
		/// </summary>
		string Value { get; set; }

		/// <summary>
		/// If it is a primary value
		/// </summary>
		int Primary { get; set; }
	}

	/// <summary>
	/// IContactNormalPropertyList
	/// </summary>
	public interface IContactNormalPropertyList<T> : INamedPropertyList<T> where T : IContactNormalProperty
	{
		/// <summary>
		/// Add a phone number item with given value, and set its property by given label name
		/// </summary>
		/// <param name="name"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		T Add(string name, string value);

		/// <summary>
		/// Add a phone number item with given value, and set its property by given label id
		/// </summary>
		/// <param name="labelId"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		T Add(int labelId, string value);
	}
}
