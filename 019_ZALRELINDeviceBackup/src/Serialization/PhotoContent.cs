/*
 * Root object of a photo backup, holding photo folders that each nest their photos.
 */
using System.Reflection;

namespace ZALRELIN.Device.Backup.Serialization
{
    /// <summary>
    /// 照片备份内容
    /// </summary>
    class PhotoContent
    {
        #region 字段

        [Obfuscation()]
        public PhotoFolderRecord[] Folders;

        #endregion
    }
}
