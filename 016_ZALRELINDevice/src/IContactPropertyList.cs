using System.Collections.Generic;

namespace ZALRELIN.Device
{
	/// <summary>
	/// IContactPropertyList
	/// </summary>
	public interface IContactPropertyList<T> : IList<T> where T : IContactProperty
	{
		/// <summary>
		/// Add an empty property item
		/// </summary>
		/// <returns></returns>
		T Add();

		/// <summary>
		/// Find property item by id
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		T Find(int id);

		/// <summary>
		/// Discard all pending changes that were made to this property list.
		/// </summary>
		void RejectChanges();
	}
}
