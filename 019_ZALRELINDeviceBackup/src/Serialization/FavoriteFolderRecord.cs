/*
 * Serializable data for one favorites folder, nesting its item records directly. It holds long ids
 * for itself, its default folder and its cover media, plus a subclass value.
 */
using System.Xml.Serialization;

using System.Reflection;

namespace ZALRELIN.Device.Backup.Serialization
{
    /// <summary>
    /// 收藏文件夹备份数据
    /// </summary>
    class FavoriteFolderRecord : BaseFolderRecord
    {
        #region 字段

        [Obfuscation()]
        public long Id;

        [Obfuscation()]
        public long DefaultFolderId;

        [Obfuscation()]
        public long CoverMediaId;

        [Obfuscation()]
        public FavoriteSubClass SubClass;

        [Obfuscation()]
        public FavoriteItemRecord[] Items;

        #endregion
    }
}
