/*
 * Declares the tracked, syncable list of favorite photo folders, looked up by an untyped object
 * id.
 */
using System.Collections;

namespace ZALRELIN.Device
{
	/// <summary>
	/// IFavoriteFolders
	/// </summary>
	public interface IFavoriteFolders : ICollection, IMobileListSync, IDataItemList
	{
		IFavoriteFolder Add(object defaultFolderId, string name);
		/// <summary>
		/// FavoriteSubClass includes Camera, Screenshot, Favorite and Ordinary, which is also
		/// called Album.
		/// </summary>
		IFavoriteFolder Add(object defaultFolderId, FavoriteSubClass subClass, string name);

		IFavoriteFolder Find(object id);
		bool Contains(IFavoriteFolder value);
		void Clear();
		bool Remove(IFavoriteFolder value);
		void RemoveAt(int index);
		IFavoriteFolder this[int index] { get; }
	}
}
