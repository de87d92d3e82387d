namespace ZALRELIN.Device
{
	/// <summary>
	/// IFavoriteItem
	/// </summary>
	public interface IFavoriteItem : IObjectIdKeyDataItem, IMobileItemSync
	{
		/// <summary>
		/// FolderId
		/// </summary>
		object FolderId { get; }

		/// <summary>
		/// MediaId
		/// </summary>
		object MediaId { get; }

		/// <summary>
		/// Media order
		/// </summary>
		int Order { get; set; }

		/// <summary>
		/// Favorite media 
		/// </summary>
		IMedia Media { get; set; }

		/// <summary>
		/// favorite folder
		/// </summary>
		IMediaFolder Folder { get; set; }
	}
}
