using System.Collections;

namespace ZALRELIN.Device
{
	/// <summary>
	/// IFavoriteItems
	/// </summary>
	public interface IFavoriteItems : ICollection
	{
		/// <summary>
		/// Add a favorite media item to folder
		/// </summary>
		/// <param name="folderId"></param>
		/// <param name="photoId"></param>
		IFavoriteItem Add(object folderId, object photoId);

		/// <summary>
		/// Find favorite item in a album or favorite folder with the item's id
		/// </summary>
		IFavoriteItem FindById(object id);
		/// <summary>
		/// Removal works by item, by position, or by id through RemoveById, which reports whether
		/// anything was removed.
		/// </summary>
		bool Contains(IFavoriteItem value);
		void Clear();
		bool Remove(IFavoriteItem value);
		void RemoveAt(int index);
		bool RemoveById(object id);
		IFavoriteItem this[int index] { get; }
	}
}
