/*
 * Object-typed indexed list that supports lookup and removal but has no insertion and a get-only
 * indexer.
 */
using System.Collections;

namespace ZALRELIN.Device
{
	/// <summary>
	/// IListCollection
	/// </summary>
	public interface IListCollection : ICollection
	{
		bool IsFixedSize { get;}
		bool IsReadOnly { get;}

		void Clear();
		bool Contains(object value);
		int IndexOf(object value);
		void Remove(object value);
		void RemoveAt(int index);

		object this[int index] { get;}
	}
}
