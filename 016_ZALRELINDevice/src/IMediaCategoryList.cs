using System.Collections;

namespace ZALRELIN.Device
{		
	/// <summary>
	/// IMediaCategoryList
	/// 
	/// <para />Note the collection is readonly
	/// </summary>
	public interface IMediaCategoryList : ICollection
	{
		/// <summary>
		/// Check if the list has a specified media category
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		bool Contains(IMediaCategory value);

		/// <summary>
		/// Media at position
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		IMediaCategory this[int index] { get; }
	}
}
