using System;
using System.Collections;

namespace ZALRELIN.Device
{
	/// <summary>
	/// IContactPropertyLabel
	/// </summary>
	public interface IContactPropertyLabel
	{
		/// <summary>
		/// Id of the Label. internal use
		/// </summary>
		int Id { get; }

		/// <summary>
		/// A name of the label that could be used to denote locale. internal use
		/// </summary>
		string Name { get; }

		/// <summary>
		/// Localized name of the label
		/// </summary>
		string LabelName { get; }

		/// <summary>
		/// Type of the label
		/// </summary>
		PropertyLabelType LabelType { get; }

		/// <summary>
		/// Kind of the label
		/// </summary>
		PropertyLabelKind Kind { get; }
	}

	/// <summary>
	/// IContactPropertyLabelList
	/// 
	/// <para />Can be got from IContactManager.Labels property.
	/// </summary>
	public interface IContactPropertyLabelList : ICollection
	{
		/// <summary>
		/// Add a new lable to the collection
		/// </summary>
		/// <param name="id"></param>
		/// <param name="labelName"></param>
		/// <param name="dispName"></param>
		/// <param name="type"></param>
		/// <param name="kind"></param>
		/// <returns></returns>
		IContactPropertyLabel Add(int id, string labelName, string dispName, PropertyLabelType type, PropertyLabelKind kind);

		/// <summary>
		/// Find label by id
		/// </summary>
		/// <param name="id"></param>
		/// <param name="type"></param>
		/// <returns></returns>
		IContactPropertyLabel Find(int id, PropertyLabelType type);

		/// <summary>
		/// Find label by id
		/// </summary>
		/// <param name="id"></param>
		/// <param name="type"></param>
		/// <returns></returns>
		IContactPropertyLabel Find(string id, PropertyLabelType type);

		/// <summary>
		/// Get labels according to the property type
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		IContactPropertyLabel[] GetLabels(PropertyLabelType type);

		/// <summary>
		/// Get label at specified index
		/// </summary>
		/// <value></value>
		IContactPropertyLabel this[int index] { get;}
	}
}
