/*
 * Serializable data for one photo folder: the inherited folder data plus the photo records it
 * contains.
 */
using System.Xml.Serialization;

using System.Reflection;

namespace ZALRELIN.Device.Backup.Serialization
{
    /// <summary>
    /// 照片文件夹备份数据
    /// </summary>
    class PhotoFolderRecord : MediaFolderRecord
    {
        #region 字段

        [Obfuscation()]
        public PhotoRecord[] Items;

        #endregion
    }
}
