/*
 * Inherited by the music and media library managers; it exposes their playlist collection.
 */
namespace ZALRELIN.Device
{
    public interface IPlaylistManager
    {
        IPlaylists Playlists { get; }
    }
}
