/*
 * Flags for kinds of media; single kinds take one bit each, and the later members combine them.
 */
using System.Reflection;

namespace ZALRELIN.Device
{
    [System.Flags]
    public enum MediaCategoryType
    {
        [Obfuscation]
        Unknown = 0,
        [Obfuscation]
        Music = 1,
        [Obfuscation]
        Movie = 2,
        [Obfuscation]
        Photo = 4,
        [Obfuscation]
        CameraPhoto = 8,
        [Obfuscation]
        CameraVideo = 16,
        [Obfuscation]
        Tones = 32,
        [Obfuscation]
        VoiceMemos = 64,
        /// <summary>
        /// Recording shares 64 with VoiceMemos, so a flag test can't tell them apart.
        /// </summary>
        Recording = 64,
        [Obfuscation]
        Podcast = 128,
        [Obfuscation]
        iTunesU = 256,
        [Obfuscation]
        MusicVideo = 512,
        [Obfuscation]
        TVShow = 1024,
        [Obfuscation]
        AudioBook = 2048,
        [Obfuscation]
        HomeVideos = 4096,
        [Obfuscation]
        Book = 8192,
        [Obfuscation]
        Data = 16384,
        [Obfuscation]
        Keybag = 32768,
        [Obfuscation]
        Voicemail = 65536,
        [Obfuscation]
        Wallpaper = 131072,
        /// <summary>
        /// Media is 8067, made up of Music, Movie, Podcast, iTunesU, MusicVideo, TVShow, AudioBook
        /// and HomeVideos.
        /// </summary>
        [Obfuscation]
        Media = 8067,
        /// <summary>
        /// AllVideo is 6018, made up of Movie, Podcast, iTunesU, MusicVideo, TVShow and HomeVideos,
        /// so Podcast and iTunesU also fall in AllAudio.
        /// </summary>
        [Obfuscation]
        AllVideo = 6018,
        /// <summary>
        /// AllAudio is 2433, made up of Music (1), Podcast (128), iTunesU (256) and AudioBook
        /// (2048).
        /// </summary>
        [Obfuscation]
        AllAudio = 2433,
        /// <summary>
        /// AllPhoto is 28, made up of Photo, CameraPhoto and CameraVideo (4+8+16).
        /// </summary>
        AllPhoto = 28,

        // Spellings the parts use for the same categories.
        Default = Unknown, None = Unknown, Audio = Music, Video = Movie, PhoneCalling = Voicemail
    }
}
