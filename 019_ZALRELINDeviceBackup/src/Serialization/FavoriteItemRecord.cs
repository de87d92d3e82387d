/*
 * Serializable data for one favorite, linking by long id to the folder it sits in and to a media
 * entry.
 */
using System.Xml.Serialization;

using System.Reflection;

namespace ZALRELIN.Device.Backup.Serialization
{
    /// <summary>
    /// 收藏备份数据
    /// </summary>
    class FavoriteItemRecord : DataRecord
    {
        #region 字段

        [Obfuscation()]
        public long Id;

        [Obfuscation()]
        public long FolderId;

        [Obfuscation()]
        public long MediaId;        

        #endregion
    }
}
