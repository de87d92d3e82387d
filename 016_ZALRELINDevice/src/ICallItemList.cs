using System;

namespace ZALRELIN.Device
{
	/// <summary>
	/// ICallItemList
	/// 
	/// <para />Result of CallManager's CallLog property.
	/// </summary>
	public interface ICallItemList : System.Collections.ICollection, IMobileListSync, IDataItemList, System.Collections.Generic.IEnumerable<ICallItem>
	{
		/// <summary>
		/// Add a call log
		/// </summary>
		/// <param name="number"></param>
		/// <param name="time"></param>
		/// <param name="duration"></param>
		/// <param name="calltype"></param>
		/// <returns></returns>
		ICallItem Add(string number, DateTime time, TimeSpan duration, CallType calltype);

		/// <summary>
		/// Find a call log by Id
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		ICallItem Find(int id);

		/// <summary>
		/// Check if a call log exists in the collection
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		bool Contains(ICallItem value);

		/// <summary>
		/// Clear the collection
		/// </summary>
		/// <returns></returns>
		void Clear();

		/// <summary>
		/// Remove a speicifed call log item
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		bool Remove(ICallItem value);

		/// <summary>
		/// Remove a call log item by its index
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		void RemoveAt(int index);

		/// <summary>
		/// Get the call log item at the index
		/// </summary>
		/// <value></value>
		ICallItem this[int index] { get; }
	}
}
