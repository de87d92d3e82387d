/*
 * Exposes the favorite folder list as the only member.
 */
namespace ZALRELIN.Device
{
	/// <summary>
	/// IFavoriteManager
	/// </summary>
	public interface IFavoriteManager
	{
		IFavoriteFolders FavoriteFolders { get; }
	}
}
