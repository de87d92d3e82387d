/*
 * Playlist view that reports which media category it belongs to.
 */
namespace ZALRELIN.Device
{		
	public interface IMediaCategoryPlaylist
	{
		MediaCategoryType MediaCategory { get; }
	}
}
