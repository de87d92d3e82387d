/*
 * Turns a source media stream into an iPod database record. ParseMediaStream reads tags through
 * NanoCommonMethods.CreateTagFile. When there are no tags, or the tags report video, it also
 * queries a COM media-info tool, and it passes both results to FillMediaInfo. It then reserves a
 * random, unused F-folder location in the caller's locationList, builds the device path under
 * iPod_Control/Music, creates the folder and extracts artwork. Each read of the source stream is
 * followed by restoring its saved position. IsSpaceEnough separately compares the total artwork
 * file size with free disk space.
 */
using System;
using System.Collections.Generic;
using Syromex.Multimedia.MetaTags;
using ZALRELIN.Device.IOS;
using System.IO;
using Syromex.Multimedia.MediaInfo;
using ZALRELIN.Device;
using System.Drawing;
using Syromex.Multimedia;
using Syromex.COM;
using ZALRELIN.Common;

namespace ZALRELIN.Device.IOS.COM
{
    static class iPodMediaDataManger
    {
        //get taginfo from srcstream by tagfile or mediainfo
        public static bool ParseMediaStream(iPodMedia media, string fileName, Stream srcStream, MediaDBCategoryType category, string driveName,
            List<string> locationList, out Bitmap artwork)
        {
            // Returns true when tag parsing or media-info probing yields data; artwork stays null
            // unless an image is found. The position is saved once so that tag parsing, the probe
            // and artwork extraction each leave the stream where the caller had it.
            artwork = null;
            long position = srcStream.Position;
            AbstractMetaFile tagFile = NanoCommonMethods.CreateTagFile(fileName, srcStream);
            // Restored because creating the tag file may have advanced the stream.
            srcStream.Position = position;

            IMediaFileInfo mediaFileInfo = null;

            // The COM probe runs only for untagged files or files whose tags report a video
            // stream. Only this probe supplies the video width and height and the first audio
            // stream's sample rate used in FillMediaInfo.
            if (tagFile == null || (tagFile.Properties.MediaTypes & MediaTypes.Video) == MediaTypes.Video)
            {
                IRemoteMediaInfo mediaInfoTool = null;

                try
                {
                    mediaInfoTool = RemoteMediaInfoHelper.CreateInstance();
                    IMediaFileInfo comMediaFileInfo = mediaInfoTool.GetMediaInfo(fileName,
                        new StreamProvider(srcStream, fileName, false), FILE_TYPE.FILE_TYPE_ERROR_TYPE, DEC_MODEL.DEC_MODEL_4);
                    if (comMediaFileInfo != null)
                    {
                        // The COM result is copied into a managed MediaFileInfo and the COM object
                        // is released at once, so only the copy is used afterwards.
                        mediaFileInfo = new MediaFileInfo(comMediaFileInfo);
                        COMHelper.DisposeComObject(comMediaFileInfo);
                    }
                }
                catch (Exception ex)
                {
                    // A probe failure is only logged; mediaFileInfo stays null and the method can
                    // still succeed on tags alone.
                    Loger.WriteLine(string.Format("Get MediaInfo Exception:{0}", ex.StackTrace), LogLevel.DEBUG);
                }
                finally
                {
                    // Runs on success and failure alike, so the next reader starts at the saved
                    // position and the COM tool is released.
                    srcStream.Position = position;
                    COMHelper.DisposeComObject(mediaInfoTool);
                }

            }


            // With neither source there is nothing to describe the file, so false is returned and
            // no location is reserved in locationList.
            if (tagFile != null || mediaFileInfo != null)
            {
                // FileSize is the whole stream length, whatever the saved position was.
                media.FileSize = srcStream.Length;
                // FillMediaInfo must run before GetArtwork below because it sets media.MediaType,
                // which decides whether a video thumbnail is tried.
                FillMediaInfo(media, fileName, tagFile, mediaFileInfo, category);
                media.BaseLocationId = 1;


                // Reserves a new location and adds it to locationList. For example, extension
                // ".mp3" may yield "F37/QWER.mp3", which the next line turns into driveName plus
                // iPod_Control, Music, F37 and QWER.mp3 joined with the platform separator.
                media.Location = GetMeidaLocation(Path.GetExtension(fileName), locationList);
                media.Path = Path.Combine(driveName, ("iPod_Control/Music/" + media.Location)
                    .Replace('/', Path.DirectorySeparatorChar));

                // The F folder may not exist yet on the device, so it is created before the caller
                // writes the file.
                string temp = Path.GetDirectoryName(media.Path);
                if (!Directory.Exists(temp))
                {
                    Directory.CreateDirectory(temp);
                }

                try
                {
                    // Artwork failures are logged and do not change the true result.
                    artwork = GetArtwork(tagFile, fileName, srcStream, media.MediaType);
                }
                catch (Exception ex)
                {
                    Loger.WriteLine(string.Format("Get ArtWork Exception:{0}", ex.StackTrace), LogLevel.DEBUG);
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        private static Bitmap GetArtwork(AbstractMetaFile tagFile, string name, Stream srcStream, MediaDBType type)
        {
            // Prefers the first embedded tag picture. Only when there is none and the media type
            // is exactly Video (not Video combined with Audio) does it ask the COM tool for a 480
            // by 240 thumbnail. Returns null when neither gives an image.
            Bitmap image = null;
            if (tagFile != null && tagFile.Tag.Pictures.Length > 0)
            {
                IPicture artwork = tagFile.Tag.Pictures[0];
                byte[] data = artwork.Data.Data;
                if (data != null && data.Length > 0)
                {
                    using (MemoryStream ms = new MemoryStream(data))
                    {
                        using (Image im = Image.FromStream(ms))
                        {
                            // Copied into a new Bitmap because an Image loaded with FromStream
                            // depends on its stream, which is disposed at the end of this block.
                            image = new Bitmap(im);
                        }
                    }
                }
            }

            IRemoteMediaInfo mediaInfoTool = null;
            long position = srcStream.Position;
            try
            {
                // The thumbnail decoder reads from the start of the stream; the caller's position
                // is put back in finally.
                srcStream.Position = 0;
                mediaInfoTool = RemoteMediaInfoHelper.CreateInstance();
                if (image == null && type == MediaDBType.Video)
                {
                    double percent = 0;
                    IMarshalBitmapData comMarshalBitmapData =
                        mediaInfoTool.GetThumbnail(name, new StreamProvider(srcStream, name, false), 480, 240, DEC_MODEL.DEC_MODEL_4, ref percent);
                    if (comMarshalBitmapData != null)
                    {
                        // The same detaching copy as above, so the returned image outlives the
                        // temporary bitmap and the released COM data.
                        using (Bitmap bitmap = MarshalBitmapData.ToBitmap(comMarshalBitmapData))
                        {
                            image = new Bitmap(bitmap);
                        }
                        COMHelper.DisposeComObject(comMarshalBitmapData);
                    }
                }
            }
            catch (Exception ex)
            {
                // On error, image keeps whatever the tag step produced, possibly null.
                Loger.WriteLine(string.Format("Get MediaInfo Exception:{0}", ex.StackTrace), LogLevel.DEBUG);
            }
            finally
            {
                srcStream.Position = position;
                COMHelper.DisposeComObject(mediaInfoTool);
            }
            return image;
        }

        private static string GetMeidaLocation(string extension, List<string> locationList)
        {
            // Builds candidates of the form F plus two random digits, a slash, four random capital
            // letters and the extension, for example "F07/KQZA.m4a". It repeats until a candidate
            // is absent from locationList, then adds it there so later calls sharing the list
            // avoid it.
            bool isExist = true;
            string location = string.Empty;
            while (isExist)
            {
                // A new Random per attempt is seeded from a fresh Guid hash rather than the clock,
                // so attempts made within the same tick still get different sequences.
                Random rd = new Random(Guid.NewGuid().GetHashCode());
                string folder = string.Format("F{0}{1}", rd.Next(0, 10), rd.Next(0, 10));

                string file = FindUniqueMediaPath() + extension;
                location = folder + '/' + file;
                isExist = locationList.Contains(location);
            }

            locationList.Add(location);
            return location;
        }

        private static string FindUniqueMediaPath()
        {
            // Draws four codes from 65 inclusive to 91 exclusive, the letters A to Z, and
            // concatenates them; for example 81, 75, 90, 65 gives "QKZA".
            string text = string.Empty;
            Random rd = new Random(Guid.NewGuid().GetHashCode());
            for (int index = 0; index < 4; index++)
            {
                int number = rd.Next(65, 91);
                text += ((char)number).ToString();
            }
            return text;
        }

        private static void FillMediaInfo(iPodMedia media, string name, AbstractMetaFile tagFile, IMediaFileInfo mediaFileInfo,
            MediaDBCategoryType category)
        {
            // Fills media from the tags first, then lets the media-info result overwrite type,
            // duration, sample rate and video size. Any exception, including the ArgumentException
            // from SetMediaType, is caught and logged. In that case media may be left partly
            // filled while ParseMediaStream still returns true.
            try
            {
                media.Category = category;
                // Defaults come from the file name without its extension; a tag title replaces
                // them below when present.
                media.Name = Path.GetFileNameWithoutExtension(name);
                media.SortName = media.Name;

                // iTunesU and Podcast items take the name as album up front. A tag album read
                // below can overwrite it, and it is defaulted again further down when both album
                // fields end up empty.
                if (media.Category == MediaDBCategoryType.iTunesU || media.Category == MediaDBCategoryType.Podcast)
                {
                    media.Album = media.SortAlbum = media.Name;
                }

                // Audio is the default when there are no tags; the tag and media-info steps reset
                // it.
                media.MediaType = MediaDBType.Audio;

                if (tagFile != null)
                {
                    media.Bitrate = tagFile.Properties.AudioBitrate;
                    media.SampleRate = tagFile.Properties.AudioSampleRate;

                    // Album and sort album are taken as they are, even when empty; the two are
                    // reconciled after the artist handling.
                    media.Album = tagFile.Tag.Album;
                    media.SortAlbum = tagFile.Tag.AlbumSort;

                    if (!string.IsNullOrEmpty(tagFile.Tag.Title))
                    {
                        media.Name = tagFile.Tag.Title;

                        string tempStr = tagFile.Tag.TitleSort;
                        if (!string.IsNullOrEmpty(tempStr))
                        {
                            media.SortName = tempStr;
                        }
                        else
                        {
                            media.SortName = media.Name;
                        }
                    }

                    // Multi-valued artist tags are joined with '/', so {"A", "B"} becomes "A/B".
                    media.AlbumArtist = ConvertArrayToStr(tagFile.Tag.AlbumArtists);
                    media.SortAlbumArist = ConvertArrayToStr(tagFile.Tag.AlbumArtistsSort);

                    media.Artist = ConvertArrayToStr(tagFile.Tag.Performers);
                    media.SortArtist = ConvertArrayToStr(tagFile.Tag.PerformersSort);

                    // For items other than TV shows, a missing sort field falls back to its
                    // display field. The Virtual artist pair is taken from whichever of Artist and
                    // AlbumArtist is present, each filling in for the other; when both are empty,
                    // both virtual values are null.
                    if (media.Category != MediaDBCategoryType.TVShow)
                    {
                        if (string.IsNullOrEmpty(media.SortArtist) && !string.IsNullOrEmpty(media.Artist))
                        {
                            media.SortArtist = media.Artist;
                        }

                        if (string.IsNullOrEmpty(media.SortAlbumArist) && !string.IsNullOrEmpty(media.AlbumArtist))
                        {
                            media.SortAlbumArist = media.AlbumArtist;
                        }

                        if (string.IsNullOrEmpty(media.AlbumArtist) && !string.IsNullOrEmpty(media.Artist))
                        {
                            media.VirtualAlbumArtist = media.Artist;
                            media.VirtualArtist = media.Artist;
                        }
                        else if (!string.IsNullOrEmpty(media.AlbumArtist) && string.IsNullOrEmpty(media.Artist))
                        {
                            media.VirtualArtist = media.AlbumArtist;
                            media.VirtualAlbumArtist = media.AlbumArtist;
                        }
                        else if (!string.IsNullOrEmpty(media.AlbumArtist) && !string.IsNullOrEmpty(media.Artist))
                        {
                            media.VirtualAlbumArtist = media.AlbumArtist;
                            media.VirtualArtist = media.Artist;
                        }
                        else if (string.IsNullOrEmpty(media.AlbumArtist) && string.IsNullOrEmpty(media.Artist))
                        {
                            media.VirtualAlbumArtist = media.VirtualArtist = null;
                        }

                        // Virtual sort values prefer the explicit sort field, otherwise the
                        // virtual display value chosen above.
                        if (!string.IsNullOrEmpty(media.SortArtist))
                        {
                            media.VirtualSortArtist = media.SortArtist;
                        }
                        else
                        {
                            media.VirtualSortArtist = media.VirtualArtist;
                        }

                        if (!string.IsNullOrEmpty(media.SortAlbumArist))
                        {
                            media.VirtualSortAlbumArtist = media.SortAlbumArist;
                        }
                        else
                        {
                            media.VirtualSortAlbumArtist = media.VirtualAlbumArtist;
                        }
                    }
                    else
                    {
                        // TV shows with no performer use the item's name as artist, and a missing
                        // album artist falls back to that artist.
                        if (string.IsNullOrEmpty(media.Artist))
                        {
                            media.Artist = media.Name;
                        }

                        if (string.IsNullOrEmpty(media.SortArtist))
                        {
                            media.SortArtist = media.Artist;
                        }

                        media.VirtualArtist = media.Artist;
                        media.VirtualSortArtist = media.SortArtist;

                        if (string.IsNullOrEmpty(media.AlbumArtist))
                        {
                            media.VirtualAlbumArtist = media.Artist;
                        }
                        else
                        {
                            media.VirtualAlbumArtist = media.AlbumArtist;
                        }

                        if (string.IsNullOrEmpty(media.SortAlbumArist))
                        {
                            // Here SortAlbumArist is copied from AlbumArtist, which may itself be
                            // empty, while the virtual sort value follows VirtualAlbumArtist.
                            media.SortAlbumArist = media.AlbumArtist;
                            media.VirtualSortAlbumArtist = media.VirtualAlbumArtist;
                        }
                        else
                        {
                            media.VirtualSortAlbumArtist = media.SortAlbumArist;
                        }
                    }

                    media.Comments = tagFile.Tag.Comment;
                    // Every tagged file starts with rating 0, and AddedTime below is the time of
                    // parsing.
                    media.Rating = 0;
                    media.Composer = tagFile.Tag.FirstComposer;
                    media.SortComposer = tagFile.Tag.FirstComposerSort;

                    if (!string.IsNullOrEmpty(media.Composer) && string.IsNullOrEmpty(media.SortComposer))
                    {
                        media.SortComposer = media.Composer;
                    }

                    media.AddedTime = DateTime.Now;
                    media.Description = tagFile.Properties.Description;
                    // Duration is stored in milliseconds.
                    media.Duration = tagFile.Properties.Duration.TotalMilliseconds;

                    // Album and SortAlbum fill each other; when both are empty, only iTunesU and
                    // Podcast items fall back to the name.
                    if (!string.IsNullOrEmpty(media.Album) && string.IsNullOrEmpty(media.SortAlbum))
                    {
                        media.SortAlbum = media.Album;
                    }
                    else if (string.IsNullOrEmpty(media.Album) && !string.IsNullOrEmpty(media.SortAlbum))
                    {
                        media.Album = media.SortAlbum;
                    }
                    else if (string.IsNullOrEmpty(media.Album) && string.IsNullOrEmpty(media.SortAlbum))
                    {
                        if (media.Category == MediaDBCategoryType.iTunesU || media.Category == MediaDBCategoryType.Podcast)
                        {
                            media.Album = media.SortAlbum = media.Name;
                        }
                    }

                    // Tag disc, track and year values are cast straight to int.
                    media.DiscCount = (int)tagFile.Tag.DiscCount;
                    media.DiscNumber = (int)tagFile.Tag.Disc;
                    media.Genre = tagFile.Tag.FirstGenre;
                    media.Grouping = tagFile.Tag.Grouping;
                    media.TrackCount = (int)tagFile.Tag.TrackCount;
                    media.TrackNumber = (int)tagFile.Tag.Track;
                    media.Year = (int)tagFile.Tag.Year;

                    // MediaType is rebuilt from the tag's flags, so a file with both streams gets
                    // Video | Audio, and one with neither stays None.
                    media.MediaType = MediaDBType.None;
                    if ((tagFile.Properties.MediaTypes & MediaTypes.Video) == MediaTypes.Video)
                    {
                        media.MediaType |= MediaDBType.Video;
                    }
                    if ((tagFile.Properties.MediaTypes & MediaTypes.Audio) == MediaTypes.Audio)
                    {
                        media.MediaType |= MediaDBType.Audio;
                    }

                    // Feed URL, release date and purchase date come from the Apple tag, or from
                    // ID3v2 when there is no Apple tag.
                    MetaTag apple = tagFile.GetTag(TagTypes.Apple);
                    if (apple == null)
                    {
                        apple = tagFile.GetTag(TagTypes.Id3v2);
                    }

                    if (apple != null)
                    {
                        media.FeedURL = apple.FeedUrl;
                        media.ReleasedDate = apple.ReleaseDate;
                        media.PurchasedDate = apple.PurchaseDate;
                    }
                }

                if (mediaFileInfo != null)
                {
                    // Media-info data overrides the tag-derived type: Audio, or exactly Video when
                    // the first program has a video stream. A file tagged Video | Audio therefore
                    // ends as Video alone, which affects the exact-Video checks in SetMediaType
                    // and GetArtwork.
                    media.MediaType = MediaDBType.Audio;
                    if (mediaFileInfo.Programs.Count > 0)
                    {
                        // Length times 1000 replaces the tag duration; for example, 215.4 becomes
                        // 215400.
                        media.Duration = mediaFileInfo.Length * 1000;
                        IMediaProgramInfo comMediaProgramInfo = mediaFileInfo.Programs[0];
                        if (comMediaProgramInfo != null)
                        {
                            if (comMediaProgramInfo.AudioStreams != null && comMediaProgramInfo.AudioStreams.Count > 0)
                            {
                                IMediaAudioInfo comMediaAudioInfo = comMediaProgramInfo.AudioStreams[0];
                                if (comMediaAudioInfo != null)
                                {
                                    media.SampleRate = comMediaAudioInfo.SampleRate;
                                }
                            }

                            if (comMediaProgramInfo.VideoStreams != null && comMediaProgramInfo.VideoStreams.Count > 0)
                            {
                                IMediaVideoInfo comMediaVideoInfo = comMediaProgramInfo.VideoStreams[0];
                                if (comMediaVideoInfo != null)
                                {
                                    media.Resolution = new Size(comMediaVideoInfo.Width, comMediaVideoInfo.Height);
                                    media.VideWidth = comMediaVideoInfo.Width;
                                    media.VideoHeight = comMediaVideoInfo.Height;
                                    media.MediaType = MediaDBType.Video;
                                }
                            }
                        }
                    }
                }

                // IsMovie needs both a video flag and the Movie category. HomeVideos also maps to
                // NanoMediaType.Movie below but keeps IsMovie false.
                if ((media.MediaType & MediaDBType.Video) == MediaDBType.Video && category == MediaDBCategoryType.Movie)
                {
                    media.IsMovie = true;
                }
                else
                {
                    media.IsMovie = false;
                }

                media.NanoType = SetMediaType(category, media.MediaType);
            }
            catch (Exception exp)
            {
                Loger.Write(exp);
            }
        }

        private static NanoMediaType SetMediaType(MediaDBCategoryType category, MediaDBType type)
        {
            // Maps the category to a device type, checked against the detected media type. Music
            // and MusicVideo test flags, so Video | Audio passes both. Podcast and iTunesU choose
            // the video variant only for exactly Video, otherwise the audio one. Audiobook
            // requires exactly Audio, and HomeVideos, Movie and TVShow ignore the type. A mismatch
            // or any other category throws ArgumentException, which FillMediaInfo catches and
            // logs.
            switch (category)
            {
                case MediaDBCategoryType.Music:
                    if ((type & MediaDBType.Audio) == MediaDBType.Audio)
                    {
                        return NanoMediaType.Music;
                    }
                    else
                    {
                        throw new ArgumentException(category.ToString() + type.ToString());
                    }
                case MediaDBCategoryType.MusicVideo:
                    if ((type & MediaDBType.Video) == MediaDBType.Video)
                    {
                        return NanoMediaType.MusicVideo;
                    }
                    else
                    {
                        throw new ArgumentException(category.ToString() + type.ToString());
                    }
                case MediaDBCategoryType.Podcast:
                    if (type == MediaDBType.Video)
                    {
                        return NanoMediaType.VideoPodcast;
                    }
                    else
                    {
                        return NanoMediaType.AudioPodcast;
                    }
                case MediaDBCategoryType.iTunesU:
                    if (type == MediaDBType.Video)
                    {
                        return NanoMediaType.VideoiTunesU;
                    }
                    else
                    {
                        return NanoMediaType.AudioiTunesU;
                    }
                case MediaDBCategoryType.Audiobook:
                    if (type == MediaDBType.Audio)
                    {
                        return NanoMediaType.Audiobook;
                    }
                    else
                    {
                        throw new ArgumentException(category.ToString() + type.ToString());
                    }
                case MediaDBCategoryType.HomeVideos:
                case MediaDBCategoryType.Movie:
                    return NanoMediaType.Movie;
                case MediaDBCategoryType.TVShow:
                    return NanoMediaType.TVShow;
                default:
                    throw new ArgumentException("iDevice can't support this type: " + type);
            }
        }

        private static string ConvertArrayToStr(string[] strArr)
        {
            // Joins the non-empty entries with '/' and skips empty ones wherever they sit. {"A",
            // "", "B"} gives "A/B" through the final else branch. {"A", "B", ""} also gives "A/B",
            // because the slash was added early when the next entry was non-empty. Null or
            // zero-length input returns null; an array of only empty entries returns an empty
            // string.
            if (strArr != null && strArr.Length != 0)
            {
                string str = string.Empty;
                for (int i = 0; i < strArr.Length; i++)
                {
                    if (string.IsNullOrEmpty(strArr[i]))
                    {
                        continue;
                    }

                    if ((i + 1) < strArr.Length && !string.IsNullOrEmpty(strArr[i + 1]))
                    {
                        str = str + strArr[i] + '/';
                    }
                    else if (string.IsNullOrEmpty(str))
                        str += strArr[i];
                    else if (str.EndsWith("/"))
                        str += strArr[i];
                    else str = str + "/" + strArr[i];
                }
                return str;
            }
            else
            {
                return null;
            }
        }

        public static bool IsSpaceEnough(ZALRELIN.Device.IOS.iPod.iPodDevice device)
        {
            // Sums the sizes of files directly inside iPod_Control\Artwork on the device, not its
            // subfolders; a missing folder counts as 0. Returns true only when the drive holding
            // the system directory has strictly more free space than that sum.
            long artWorkSize = 0;
            string artworkPath = Path.Combine(device.DevicePath, @"iPod_Control\Artwork");
            if (Directory.Exists(artworkPath))
            {
                string[] artWorkList = Directory.GetFiles(artworkPath);
                if (artWorkList != null)
                {
                    foreach (string singleFile in artWorkList)
                    {
                        FileInfo info = new FileInfo(singleFile);
                        artWorkSize = artWorkSize + info.Length;
                    }
                }

            }

            DriveInfo driveInfo = new DriveInfo(Directory.GetDirectoryRoot(Environment.SystemDirectory));
            if (driveInfo.AvailableFreeSpace > artWorkSize)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
 }
}
