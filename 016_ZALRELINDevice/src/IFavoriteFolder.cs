namespace ZALRELIN.Device
{
	/// <seealso cref="ZALRELIN::Device::IFavoriteFolder.SubClass"/>
	public enum FavoriteSubClass
	{
		/// <summary>
		/// Camera
		/// </summary>
		Camera = 1,

		/// <summary>
		/// Screenshot
		/// </summary>
		Screenshot,

		/// <summary>
		/// Favorite
		/// </summary>
		Favorite,

		/// <summary>
		/// None: not set yet; Ordinary (or Album): an album the user made
		/// </summary>
		None = 0,
		Ordinary = 4,
		Album = Ordinary,
	}

	/// <summary>
	/// IFavoriteFolder
	/// </summary>
	public interface IFavoriteFolder : IPhotoAlbum
	{
		/// <summary>
		/// Default folder id
		/// </summary>
		object DefaultFolderId { get; }

		/// <summary>
		/// Get FavoriteSubClass
		/// </summary>
		FavoriteSubClass SubClass { get; }

		/// <summary>
		/// Get or set coverMediaId of iCloud support
		/// </summary>
		object CoverMediaId { get; set; }

		/// <summary>
		/// Items of the folder
		/// </summary>
		IFavoriteItems Items { get; }
	}
}
