/*
 * Root object of a favorites backup, holding the favorite folders, each of which carries its own
 * items.
 */
using System.Xml.Serialization;

using System.Reflection;

namespace ZALRELIN.Device.Backup.Serialization
{
    /// <summary>
    /// 收藏备份内容
    /// </summary>
    class FavoriteContent
    {
        #region 字段

        [Obfuscation()]
        public FavoriteFolderRecord[] Folders;

        #endregion
    }
}
