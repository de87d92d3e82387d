/*
 * Root object of a browser history backup, holding every visited-page record in one array.
 */
using System.Xml.Serialization;

using System.Reflection;

using ZALRELIN.Device.Base;

namespace ZALRELIN.Device.Backup.Serialization
{
    /// <summary>
    /// 浏览器历史记录
    /// </summary>
    class BrowserHistoryContent
    {
        #region 字段
        [Obfuscation()]
        public BrowserHistoryRecord[] Histories;
        #endregion
    }
}
