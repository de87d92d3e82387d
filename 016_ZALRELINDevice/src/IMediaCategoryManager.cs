namespace ZALRELIN.Device
{		
	/// <summary>
	/// IMediaCategoryManager
	/// 
	/// <para />Get IMediaCategoryManager instance by aediagemanager's MediaCategoryManager property.
	/// </summary>
	public interface IMediaCategoryManager
	{
		/// <summary>
		/// Get IMediaCategory list of audio category type: artist
		/// </summary>
		IAudioCategoryList Artists { get; }
		
		/// <summary>
		/// Get IMediaCategory list of audio category type: album
		/// </summary>
		IAudioCategoryList Albums { get; }
		
		/// <summary>
		/// Get IMediaCategory list of audio category type: genre
		/// </summary>
		IAudioCategoryList Genres { get; }
	}
}
