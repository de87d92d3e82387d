/*
 * Holds all audio items found on the device as one flat list. AddMusic builds a Music from a
 * device file entry and adds it. Add(fileName) passes the name on to the base list's add with the
 * Music category.
 */
using ZALRELIN.Device.Base;

namespace ZALRELIN.Device.Symbian
{
    /// <summary>
    /// 音乐列表
    /// </summary>
    partial class MusicList : DataItemList<Music, IAudio>, IAudioList
    {
        public IAudio AddMusic(IDeviceFileInfo fileInfo, FileManager fileManager)
        {
            Music music = new Music(fileManager, fileInfo);
            Add(music);
            return music;
        }

        #region IMusicList Members

        public IAudio Add(string fileName)
        {
            return Add(fileName, MediaCategoryType.Music);
        }

        public IAudio Add(string sMusicPath, string destFileName)
        {
            return null;
        }
        #endregion
    }
}
