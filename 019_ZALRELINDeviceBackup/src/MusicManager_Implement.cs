/*
 * Exposes the music manager's lists and capabilities through IMusicManager. It forwards the
 * IMobilePrepareSaveSync members to the methods of the same name on the class. Artist, album and
 * genre views are not provided and return null. Encoding parameters are built on each read from
 * the device's screen size for audio.
 */
using ZALRELIN.Conversion;
using INT_TASK = ZALRELIN.Device.IAsyncTask;

namespace ZALRELIN.Device.Backup
{
    internal partial class MusicManager
    {
        #region IMusicManager Members

        public BackupDevice Device
        {
            get { return device; }
        }

        public IAudioList Musics
        {
            get { return musicList; }
        }

        public IPlaylists Playlists
        {
            get { return playLists; }
        }

        public IAudioCategoryList Artists
        {
            get { return null; }
        }

        public IAudioCategoryList Albums
        {
            get { return null; }
        }

        public IAudioCategoryList Genres
        {
            get { return null; }
        }

        private static string[] supportFileExtensions = { "*", "mp3", "mp2", "aac", "ogg", "m4a", "flac", "wav", "m4r" };
        public string[] SupportFileExtensions
        {
            get { return supportFileExtensions; }
        }

        public IEncodeParams EncodeParams
        {
            get
            {
                // A new parameter object is built on each read, so it follows the current device
                // information.
                return EPEncodeParams.Build(device.DeviceInfo.ScreenSize, MediaType.Audio,
                    MobilePlatformID.UsbWifi);
            }
        }

        public MediaCapacitability Capacitabilities
        {
            get { return MediaCapacitability.All; }
        }
        #endregion

        #region IMobilePrepareSaveSync Members

        /// <summary>
        /// Forwards to the class's own ClearAll; the two members below follow the same pattern for
        /// PrepareSave and CheckSave.
        /// </summary>
        INT_TASK IMobilePrepareSaveSync.ClearAll(SyncCompletedHandler callback, object userState)
        {
            return ClearAll(callback, userState);
        }

        INT_TASK IMobilePrepareSaveSync.PrepareSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
        {
            return PrepareSave(purpose, completed, userState);
        }

        INT_TASK IMobilePrepareSaveSync.CheckSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
        {
            return CheckSave(purpose, completed, userState);
        }
        #endregion
    }
}
